/*
 * Holds one planned entry with a reference number, a recipient, two dates and nullable numeric
 * figures; Rapport is its only non-nullable flag.
 */
namespace Quavibex.PDS.Domain
{
    using System;

    public class PlanlagtSkipning : BaseEntityWithRegularId
    {
        public int? ReferanseNummer { get; set; }

        public string Mottaker { get; set; }

        public DateTime? Dato { get; set; }

        public DateTime? OppdDato { get; set; }

        public bool Rapport { get; set; }

        /// <summary>
        /// Kansellert is bool?, so null is a third state apart from false, unlike the non-nullable
        /// Rapport.
        /// </summary>
        public bool? Kansellert { get; set; }

        public double? Consign { get; set; }

        public double? F1 { get; set; }

        public double? F2 { get; set; }

        public double? F3 { get; set; }

        public double? Magnetitt { get; set; }

        public double? Kis { get; set; }

        public double? VektMateriale { get; set; }
    }
}
