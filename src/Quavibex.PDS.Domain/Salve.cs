/*
 * Holds one record identified by the string SalveNr, with budget figures, status flags and
 * estimated values. Every property can be null, and the class has no base class and no numeric Id.
 */
namespace Quavibex.PDS.Domain
{
    using System;

    public class Salve
    {
        public string SalveNr { get; set; }

        public DateTime? SkuttDato { get; set; }

        public double? BudsjettMalm { get; set; }

        public double? BudsjettBerg { get; set; }

        public bool? Skogestad { get; set; }
        
        public bool? Ferdig { get; set; }

        public bool? Tilgjengelig { get; set; }

        public int? AndelTilgjengelig { get; set; }

        /// <summary>
        /// ManuellOppdatering and GeminiManOppd are separate flags; the class does not tie one to
        /// the other.
        /// </summary>
        public bool? ManuellOppdatering { get; set; }

        public double? EstTiO2 { get; set; }

        public double? EstMgO { get; set; }

        public double? EstCr2O3 { get; set; }

        public double? EstMagn { get; set; }

        public double? Tonn { get; set; }

        public bool? GeminiManOppd { get; set; }

        public int? GeminiJust { get; set; }

        public string Kategori { get; set; }
                
    }
}
