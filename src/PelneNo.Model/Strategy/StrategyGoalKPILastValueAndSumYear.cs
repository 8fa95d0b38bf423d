/*
 * Computes the figures a strategy map KPI card shows for a given year and month: year-to-date plan
 * and actual values, and the latest actual value at or before that month. The constructor does all
 * the work from kpi.KPIMonthlyValues, which must be non-null. The remaining properties only copy
 * KPI settings.
 */
using PelneNo.Model.KPI;
using System;
using System.Linq;

namespace PelneNo.Model.Strategy
{
    /**
     * Contains all the values that are needed in order to display the KPI card component on the strategy map
     */
    public class StrategyGoalKPILastValueAndSumYear
    {
        public StrategyGoalKPILastValueAndSumYear(KPI.KPI kpi, int year, int month)
        {
            KpiTitle = kpi.Title;
            KpiOperator = kpi.Operator;
            Formula = kpi.Formula;
            DataSourceId = kpi.DataSourceId;
            Filter = kpi.Filter;
            TargetDataSourceId = kpi.TargetDataSourceId;
            TargetFilter = kpi.TargetFilter;

            // Get all KPI values for given year up to given month
            var kpiYtdValues = kpi.KPIMonthlyValues.Where(v => v.Year == year && v.Month <= month);

            // YTD planned value
            YTDPlannedValue = kpiYtdValues.Sum(v => v.Plan);

            // YTD actual value
            YTDActualValue = kpiYtdValues.Sum(v => v.Actual);

            // LastValue
            var lastValues = kpi.KPIMonthlyValues.Where(value => value.Actual.HasValue && value.Year <= year)
                .OrderByDescending(value => value.Year)
                .ThenByDescending(value => value.Month)
                .Take(12)
                .ToList();

            // Scans up to 12 newest-first entries with an actual value and takes the first one
            // from an earlier year, or from this year at or before month. Example with year Y and
            // month 3, where entries Y/5 and Y/2 exist: Y/5 is skipped and Y/2 is picked.
            KPIMonthlyValue lastValue = null;
            foreach (var val in lastValues)
            {
                if (val.Year < year)
                {
                    lastValue = val;
                    break;
                }
                else if (val.Year == year && val.Month <= month)
                {
                    lastValue = val;
                    break;
                }
            }

            // If no entry qualifies, the Last* values stay null and LastValueYear and
            // LastValueMonth stay 0.
            if (lastValue != null)
            {
                LastPlannedValue = lastValue.Plan;
                LastActualValue = lastValue.Actual;
                LastValueYear = lastValue.Year;
                LastValueMonth = lastValue.Month;
            }

            // Averaging replaces the sums only when at least one month from 1 to month of year
            // exists. With none, both YTD values stay at the empty sum, 0.
            if(kpiYtdValues.Count() > 0)
            {
                // Averages are used when Formula is "average", or when Formula differs from "" and
                // Unit is "%". A null Formula counts as differing from "", since null != "" is
                // true.
                if (kpi.Formula == "average" || (kpi.Formula != "" && kpi.Unit == "%"))
                {
                    if (YTDPlannedValue != null)
                    {
                        // Average skips nulls. For plans 10, null and 20 it gives 15, where the
                        // sum was 30. If every plan is null, it gives null.
                        YTDPlannedValue = kpiYtdValues.Average(v => v.Plan);
                    }
                    if (YTDActualValue != null)
                    {
                        YTDActualValue = kpiYtdValues.Average(v => v.Actual);
                    }
                }
            }
        }

        /// <summary>
        /// First set to the sum of Plan over months 1 through month of year, skipping nulls. It may
        /// then be replaced by the average.
        /// </summary>
        public double? YTDPlannedValue { get; set; }

        public double? YTDActualValue { get; set; }

        public double? LastPlannedValue { get; set; }

        public double? LastActualValue { get; set; }

        /// <summary>
        /// Stays 0 when no qualifying actual value was found.
        /// </summary>
        public int LastValueYear { get; set; }

        public int LastValueMonth { get; set; }

        public string KpiTitle { get; set; }
        public string KpiOperator { get; set; }
        public string Formula { get; set; }
        public int? DataSourceId { get; set; }
        public string Filter { get; set; }
        public int? TargetDataSourceId { get; set; }
        public string TargetFilter { get; set; }
    }
}
