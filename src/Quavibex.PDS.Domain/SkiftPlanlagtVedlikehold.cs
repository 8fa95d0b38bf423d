/*
 * Holds one PlanlagtVedlikehold number per Dato, Skift and MaskinNr; MaxLength limits Skift to one
 * character and MaskinNr to three.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Quavibex.PDS.Domain
{
    public class SkiftPlanlagtVedlikehold
    {
        public DateTime Dato { get; set; }

        [MaxLength(1)]
        public string Skift { get; set; }

        [MaxLength(3)]
        public string MaskinNr { get; set; }

        public double PlanlagtVedlikehold { get; set; }
    }
}
