/*
 * Holds one value for a grouping element in a given year and month. TargetGroupResult extends it.
 */
namespace PelneNo.Model.KPI
{
    public class GroupResult : IGroupResult
    {
        private double? _value;
        public string Element { get; set; }

        public int Year { get; set; }

        public int Month { get; set; }

        public double? Value
        {
            get
            {
                return _value;
            }
            set
            {
                // NaN becomes null so that totals summing Value skip it instead of becoming NaN;
                // infinities pass through unchanged.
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
