/*
 * Holds a machine number, firm, name and optional BergFaktor, with no base id.
 */
namespace Quavibex.PDS.Domain
{
    public class EntreprenorMaskin
    {
        public string MaskinNr { get; set; }
        public string Firma { get; set; }
        public double? BergFaktor { get; set; }
        public string MaskinNavn { get; set; }
    }
}
