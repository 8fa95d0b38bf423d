/*
 * Pairs a From and a To DateTime; the parameterless constructor leaves both at DateTime.MinValue
 * for serializers or object initializers.
 */
namespace PelneNo.Api.Model.Common
{
    public class TimePeriod
    {
        public TimePeriod()
        {
        }

        public TimePeriod(DateTime from, DateTime to)
        {
            From = from;
            To = to;
        }

        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }
}
