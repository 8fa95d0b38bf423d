/*
 * Holds one value for a grouping element paired with a stacking element.
 */
namespace PelneNo.Model.KPI
{
    public class StackedGroupResult : IStackedGroupResult
    {
        private double? _value;
        public string Element { get; set; }

        public string StackedElement { get; set; }

        public double? Value
        {
            get
            {
                return _value;
            }
            set
            {
                // NaN is stored as null so that sums skip it instead of turning NaN; other values,
                // infinities included, are kept.
                if (value.HasValue && !double.IsNaN(value.Value))
                {
                    _value = value;
                }
                else
                {
                    _value = null;
                }
            }
        }
    }
}
