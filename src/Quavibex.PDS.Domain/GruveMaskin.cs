/*
 * Describes a machine by GmId with an optional group, factors and expiry date plus several flags,
 * alongside a static class of fixed group numbers 1 to 9.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class GruveMaskin
    {
        public int GmId { get; set; }
        public string KortVersjon { get; set; }
        public string MaskinVersjon { get; set; }
        /// <summary>
        /// Nullable, so a comparison with a GruveMaskinGrupper value such as Lasting (3) is false
        /// when unset.
        /// </summary>
        public int? GruppeId { get; set; }
        public string RapportNavn { get; set; }
        public double? MalmFaktor { get; set; }
        public double? BergFaktor { get; set; }
        public DateTime? UtgaattDato { get; set; }
        public bool Stansrapport { get; set; }
        public bool PeriodeSjekk { get; set; }
        public bool SkalRapporteres { get; set; }
        public bool SkalTimeregistreres { get; set; }
        public string Lastekasse { get; set; }
    }

    /// <summary>
    /// Group numbers are getter-only properties rather than const, so each read calls a getter and
    /// the values cannot serve as switch case labels.
    /// </summary>
    public static class GruveMaskinGrupper
    {
        public static int Boring
        {
            get { return 1; }
        }

        public static int Kompressor
        {
            get { return 2; }
        }

        public static int Lasting
        {
            get { return 3; }
        }
        public static int Transport
        {
            get { return 4; }
        }
        public static int AndreMaskiner
        {
            get { return 5; }
        }
        public static int Servicebiler
        {
            get { return 6; }
        }
        public static int Annet
        {
            get { return 7; }
        }
        public static int GrovKnuser
        {
            get { return 8; }
        }
        public static int Lastebiler
        {
            get { return 9; }
        }
    }
}
