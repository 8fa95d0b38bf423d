/*
 * Carries a tonnage per Skift for a DgnId and PrKode; unlike Tonn it has no base class, and its
 * DgnId cannot be null.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class TonnSkift
    {
        public TonnSkift() { }

        public TonnSkift(Int32 dgnId, String prKode, String skift, Nullable<Double> tonn)
        {
            DgnId = dgnId;
            PrKode = prKode;
            Skift = skift;
            Tonn = tonn;
        }

        public Int32 DgnId { get; set; }
        public String PrKode { get; set; }
        public String Skift { get; set; }
        public Nullable<Double> Tonn { get; set; }
    }
}
