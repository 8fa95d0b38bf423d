/*
 * Converts DateTime values between UTC and IANA time zones through NodaTime's TZDB provider, and
 * works out month and day boundaries. An unknown zone id makes the provider throw.
 */
using NodaTime;
using System;

namespace PelneNo.Model.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Reads date as a UTC instant whatever its Kind, then returns the zone's offset at that
        /// instant.
        /// </summary>
        public static TimeSpan GetUtcOffset(this DateTime date, string timeZone)
        {
            var instance = Instant.FromDateTimeUtc(DateTime.SpecifyKind(date, DateTimeKind.Utc));

            return DateTimeZoneProviders.Tzdb[timeZone].GetUtcOffset(instance).ToTimeSpan();
        }

        public static DateTime ConvertToUtc(this DateTime date, string timeZone)
        {
            // AtLeniently resolves skipped and repeated local times instead of throwing; the
            // resolved offset is then subtracted, so 10:00 at +01:00 gives 09:00 with Kind Utc.
            var timeSpan = DateTimeZoneProviders.Tzdb[timeZone].AtLeniently(LocalDateTime.FromDateTime(date)).Offset.ToTimeSpan();
            long ticks = timeSpan.Ticks * -1;

            return DateTime.SpecifyKind(date.AddTicks(ticks), DateTimeKind.Utc);
        }

        public static DateTime ConvertFromUtc(this DateTime date, string timeZone)
        {
            // The offset is looked up with date read as UTC and then added, so 09:00 at +01:00
            // becomes 10:00 marked Local.
            var timeSpan = date.GetUtcOffset(timeZone);

            return DateTime.SpecifyKind(date.Add(timeSpan), DateTimeKind.Local);
        }

        public static string ConvertToUtcString(this DateTime date)
        {
            // ToUniversalTime leaves a Utc value as it is and shifts Local and Unspecified values
            // from the machine's zone; the output has millisecond precision and a literal Z.
            return date.ToUniversalTime().ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff'Z'");
        }

        public static DateTime FirstDayOfNextMonth(this DateTime date)
        {
            var dt = new DateTime(date.Year, date.Month, 1);

            // December rolls over into January of the next year, and the result's Kind is
            // Unspecified.
            return dt.AddMonths(1);
        }

        public static DateTime FirstDayOfMonth(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        public static DateTime LastDayOfMonth(this DateTime date)
        {
            var monthDate = date.FirstDayOfMonth();

            monthDate = monthDate.AddMonths(1);
            // Stepping back one day from the next month's first day lands on day 28 to 31. Hours,
            // minutes and seconds are then copied back from date, but milliseconds are dropped.
            monthDate = monthDate.AddDays(-1);
            monthDate = monthDate.AddHours(date.Hour);
            monthDate = monthDate.AddMinutes(date.Minute);

            return monthDate.AddSeconds(date.Second);
        }


        public static DateTime NextDayAtZeroHours(this DateTime date)
        {
            var newDate = date.AddDays(1);

            // Rebuilding the value from year, month and day drops the time of day, and the next
            // line restores the original Kind.
            var dt = new DateTime(newDate.Year, newDate.Month, newDate.Day);
            dt = DateTime.SpecifyKind(dt, date.Kind);

            return dt;
        }
    }
}
