using System;

namespace PelneNo.Model.Integration
{
    public static class TimePeriodIntegration
    {
        /// <summary>
        /// The period from the given number of units before the date up to the date.
        /// </summary>
        public static TimePeriod GetTimePeriodByPolicy(DateTime date, MappingUpdatePolicyIntervalUnit unit, int interval)
        {
            // Hours with interval 6 at 12:00 gives 06:00 to 12:00. An unlisted unit gives a
            // zero-length period, and a negative interval puts From after To.
            var from = unit switch
            {
                MappingUpdatePolicyIntervalUnit.Days => date.AddDays(-interval),
                MappingUpdatePolicyIntervalUnit.Hours => date.AddHours(-interval),
                MappingUpdatePolicyIntervalUnit.Minutes => date.AddMinutes(-interval),
                MappingUpdatePolicyIntervalUnit.Seconds => date.AddSeconds(-interval),
                _ => date
            };
            return new TimePeriod { From = from, To = date };
        }
    }
}
