/*
 * Bundles the inputs of a target query: customer, time period, filters, aggregate formula, and a
 * value with its count. It also holds a list of targets that starts empty.
 */
using PelneNo.Model.KPI.Filter;
using System.Collections.Generic;

namespace PelneNo.Model.KPI
{
    public class DataSourceTargetQueryOptions
    {
        public DataSourceTargetQueryOptions()
        {
        }

        /// <summary>
        /// Reads Formula from options, so a null options throws; Filters stays null and Targets
        /// stays empty.
        /// </summary>
        public DataSourceTargetQueryOptions(double? value, double? numberOfValues, int customerId, TimePeriod timePeriod, TimePeriodGroupQueryOptions options)
        {
            Value = value;
            NumberOfValues = numberOfValues;
            CustomerId = customerId;
            TimePeriod = timePeriod;
            Formula = options.Formula;
        }

        public List<DataSourceTarget> Targets { get; set; } = new List<DataSourceTarget>();
        public int CustomerId { get; set; }

        public string Formula { get; set; }
        public double? Value { get; set; }
        public double? NumberOfValues { get; set; }
        public TimePeriod TimePeriod { get; set; }

        public IList<FilterElement> Filters { get; set; }
        /// <summary>
        /// Ignores case, so "Average", "AVG" and "avg" give true; a null Formula gives false.
        /// </summary>
        public bool IsFormulaAverage => Formula?.ToLower() == "average" || Formula?.ToLower() == "avg";

    }
}
