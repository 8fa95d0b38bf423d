/*
 * Holds one summary row identified by SalveNr. It repeats several Salve fields and adds DiffMalm,
 * DiffBerg, Refnummer and Boreplan, all nullable.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class SalveTreMndOversikt
    {
        public string SalveNr { get; set; }

        public DateTime? SkuttDato { get; set; }

        public int? AndelTilgjengelig { get; set; }

        public double? EstTiO2 { get; set; }

        public double? EstMgO { get; set; }

        public double? EstCr2O3 { get; set; }

        public double? EstMagn { get; set; }

        public double? Tonn { get; set; }

        public int? GeminiJust { get; set; }

        public string Kategori { get; set; }

        /// <summary>
        /// DiffMalm and DiffBerg are stored as given; nothing here computes them from Salve's
        /// budget fields.
        /// </summary>
        public double? DiffMalm { get; set; }

        public double? DiffBerg { get; set; }

        public int? Refnummer { get; set; }

        public int? Boreplan { get; set; }
    }
}
