using System.ComponentModel.DataAnnotations;

namespace Quavibex.PDS.Domain
{
    /// <summary>
    /// Not derived from BaseEntityWithRegularId, so Kode is the only identifying value declared
    /// here.
    /// </summary>
    public class GruvePlassKode
    {
        public int Kode { get; set; }
        public string Beskrivelse { get; set; }
        public bool Aktiv { get; set; }
        /// <summary>
        /// Type is a plain int, and its allowed values are not defined in this type.
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Hvis koden skal rapporteres som en annen kode. 
        /// Eks: 41 brukes i utregnger som om den var 31. 
        /// </summary>
        public int RapporterSom { get; set; }

        /// <summary>
        /// Holder oversikt over bomtonn og tostartonn under gruvemaskin rapporteringen, som er differansen mellom de to feltene klokkeslett pa/klokkeslett av
        /// </summary>
        public bool ErKodeBergfangst { get; set; }
    }
}
