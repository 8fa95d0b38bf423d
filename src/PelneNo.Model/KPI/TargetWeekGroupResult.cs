/*
 * A week group result that also carries an optional date, a count, an indicator text and a green
 * value.
 */
using System;

namespace PelneNo.Model.KPI
{
    public class TargetWeekGroupResult : WeekGroupResult, IWeekGroupResult
    {
        public DateTime? ValueDate { get; set; }
        public int Count { get; set; }
        public string TargetIndicator { get; set; }
        public double? GreenValue { get; set; }
    }
}
