/*
 * Stores a Verdi with optional Min and Max for a PrKode and Enhet, optionally tied to MalmId and
 * DgnId; nothing here checks that Min ≤ Verdi ≤ Max.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class Styremaal : BaseEntityWithRegularId
    {
        public String PrKode { get; set; }
        public String Enhet { get; set; }
        public Nullable<Int32> MalmId { get; set; }
        public Nullable<Double> Verdi { get; set; }
        public Nullable<Double> Min { get; set; }
        public Nullable<Double> Max { get; set; }
        public Nullable<Int32> DgnId { get; set; }
    }
}
