/*
 * A long-keyed chemistry record per WeekNumber and SekkNummer with eleven nullable values in upper
 * case, e.g. TIO2 and FE, unlike TiO2 and Fe on KvalitetStandardAnalyse.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quavibex.PDS.Domain
{
    public class MicrodenseXrfAnalyse : BaseEntityWithLongId
    {

        public DateTime? Dato { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as 0.
        /// </summary>
        public int WeekNumber { get; set; }
        public int SekkNummer { get; set; }

        public double? TIO2 { get; set; }
        public double? P2O5 { get; set; }
        public double? S { get; set; }
        public double? CR2O3 { get; set; }
        public double? MGO { get; set; }
        public double? CAO { get; set; }
        public double? FE { get; set; }
        public double? AL2O3 { get; set; }
        public double? NI { get; set; }
        public double? CU { get; set; }
        public double? CO { get; set; }
    }
}
