/*
 * Holds one row of hour figures per Dato, Skift and MaskinNr, with the same one-character and
 * three-character MaxLength limits as SkiftPlanlagtVedlikehold.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Quavibex.PDS.Domain
{
    public class SkiftStans
    {
        public DateTime Dato { get; set; }

        [MaxLength(1)]
        public string Skift { get; set; }

        [MaxLength(3)]
        public string MaskinNr { get; set; }

        public double SkiftTimer { get; set; }

        public double LedigTimer { get; set; }

        public double UbemannetTimer { get; set; }
        
        public double StansTimer { get; set; }

        public bool OverTid { get; set; }

        public double PlanlagtVedlikehold { get; set; }

        /// <summary>
        /// Only PlanlagtDriftstid is nullable; the other hour fields default to 0 when unset.
        /// </summary>
        public double? PlanlagtDriftstid { get; set; }
    }

}
