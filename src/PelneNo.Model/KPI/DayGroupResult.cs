/*
 * Holds one day's value, how many values fed it, a count, an indicator text and a green value.
 */
using System;

namespace PelneNo.Model.KPI
{
    public class DayGroupResult
    {
        public double? Value { get; set; }
        public double? NumberOfValues { get; set; }
        public DateTime ValueDate { get; set; }
        public int Count { get; set; }
        public string TargetIndicator { get; set; }
        public double? GreenValue { get; set; }
    }
}
