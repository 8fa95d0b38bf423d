/*
 * A daily record keyed by Dato and DgnId, with an optional MalmId, nullable tonnage, grade and
 * hour figures, and free-text stop, start and comment fields.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class EOPDag
    {
        public DateTime Dato { get; set; }
        /// <summary>
        /// Not nullable here, so it reads as DateTime.MinValue when never set.
        /// </summary>
        public DateTime EditDato { get; set; }
        public int DgnId { get; set; }
        public int? MalmId { get; set; }
        public double? PaagangTonnPrDag { get; set; }
        public double? PaagangTio2 { get; set; }
        public double? PaagangSvovel { get; set; }
        public double? PaagangProsentMagn { get; set; }
        public double? IlmTonn { get; set; }
        public double? IlmTonnMaks { get; set; }
        public double? Kis { get; set; }
        public double? KisSvovel { get; set; }
        public double? Magnetitt { get; set; }
        public double? IlmPctTiO2 { get; set; }
        public double? BruttoTimer { get; set; }
        public double? NettoTimer { get; set; }
        /// <summary>
        /// Stopp, Start, StoppVerk and StartVerk are strings, not DateTime, so no parsing or
        /// ordering is enforced here.
        /// </summary>
        public string Stopp { get; set; }
        public string Start { get; set; }
        public string StoppVerk { get; set; }
        public string StartVerk { get; set; }
        public double? OppNedKjor { get; set; }
        public string Kommentar { get; set; }
    }
}
