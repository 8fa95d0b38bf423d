/*
 * Target type of GruveAOPDag.CreateEopDay with the same sixteen properties; only EditDato differs.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class GruveEOPDag : BaseEntityWithRegularId
    {
        public int DgnId { get; set; }
        public string Kommentar { get; set; }
        public DateTime Dato { get; set; }
        /// <summary>
        /// Nullable, unlike on GruveAOPDag; a copy made by CreateEopDay always has a value,
        /// DateTime.MinValue if the source was never set.
        /// </summary>
        public DateTime? EditDato { get; set; }
        public double? AntallSkift { get; set; }
        public int MalmId { get; set; }
        public string MalmType { get; set; }
        public double? AntallTrucker { get; set; }
        public double? BruttoTimer { get; set; }
        public double? NettoTimer { get; set; }
        public double? EffektiveTruckTimer { get; set; }
        public double? PaagangTonnPrTime { get; set; }
        public double? TonnPrSkift { get; set; }
        public double? TonnasjeEgenProduksjon { get; set; }
        public double? TonnasjeEntreprenor { get; set; }
        public double? SumBergfangst { get; set; }
    }
}
