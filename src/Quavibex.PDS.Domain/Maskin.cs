/*
 * A machine record with number, name, area, plant and account fields; only Anleggnr is numeric and
 * nullable, the rest are strings.
 */
namespace Quavibex.PDS.Domain
{
    public class Maskin
    {
        public string MaskinNr { get; set; }

        public string MaskinNavn { get; set; }

        public string OmrNr { get; set; }
        public string Område { get; set; }

        public int? Anleggnr { get; set; }

        public string Anlegg { get; set; }

        public string Informasjon { get; set; }

        public string Konto { get; set; }
    }
}
