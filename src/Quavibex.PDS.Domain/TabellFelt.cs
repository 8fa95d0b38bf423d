/*
 * Stores metadata for one field, keyed by Tabell and Navn, with RapportTekst, Forklaring, Format,
 * an Oppdrag flag and a nullable OversiktSortering position.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class TabellFelt : BaseEntityWithRegularId
    {
        public Nullable<Int32> OversiktSortering { get; set; }
        public String Tabell { get; set; }
        public String Navn { get; set; }
        public String RapportTekst { get; set; }
        public String Forklaring { get; set; }
        public Boolean Oppdrag { get; set; }
        public String Format { get; set; }
    }
}
