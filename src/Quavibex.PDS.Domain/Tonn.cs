/*
 * Stores one tonnage record for a DgnId and PrKode, with nullable MalmId, RefNr, Timer and three
 * separate tonnage values.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class Tonn : BaseEntityWithRegularId
    {
        public Tonn()
        {
        }

        /// <summary>
        /// Sets only four members; MalmId, RefNr, TonnOrg and TonnTork stay null, and the non-null
        /// dgnId argument fills a nullable property.
        /// </summary>
        public Tonn(Int32 dgnId, String prKode, Nullable<Double> tonnVerdi, Nullable<Double> timer)
        {
            DgnId = dgnId;
            PrKode = prKode;
            TonnVerdi = tonnVerdi;
            Timer = timer;
        }
        public Nullable<Int32> DgnId { get; set; }
        public Nullable<Int32> MalmId { get; set; }
        public String PrKode { get; set; }
        public Nullable<Int32> RefNr { get; set; }
        public Nullable<Double> TonnVerdi { get; set; }
        public Nullable<Double> TonnOrg { get; set; }
        public Nullable<Double> TonnTork { get; set; }
        public Nullable<Double> Timer { get; set; }
    }
}
