/*
 * Holds one value for a grouping element in a given year and week. TargetWeekGroupResult extends
 * it.
 */
namespace PelneNo.Model.KPI
{
    public class WeekGroupResult : IWeekGroupResult
    {
        private double? _value;
        public string Element { get; set; }

        public int Year { get; set; }

        public int Week { get; set; }

        public double? Value
        {
            get
            {
                return _value;
            }
            set
            {
                // NaN is stored as null so that week totals skip it instead of becoming NaN;
                // infinities are kept.
                if (value.HasValue && !double.IsNaN(value.Value))
                {
                    _value = value;
                } else
                {
                    _value = null;
                }
            }
        }
    }
}
