/*
 * Converts DateTime values between UTC and a Tzdb time zone by applying the zone's offset at an
 * instant, and formats dates as compact or ISO text.
 */
using System;

using NodaTime;


namespace PelneNo.Connector.Common.Extensions;

public static class DateTimeExtensions
{
    public static TimeSpan GetUtcOffset(this DateTime date, string timeZone)
    {
        var dateTimeZone = DateTimeZoneProviders.Tzdb[timeZone];
        // The date is read as UTC whatever its Kind.
        var instant = Instant.FromDateTimeUtc(DateTime.SpecifyKind(date, DateTimeKind.Utc));
        return dateTimeZone.GetUtcOffset(instant).ToTimeSpan();
    }

    public static DateTime ConvertToUtc(this DateTime date, string timeZone)
    {
        // The offset at the instant this local time stands for: the local time less its offset read as UTC.
        var offSet = GetUtcOffset(date.AddTicks(-GetUtcOffset(date, timeZone).Ticks), timeZone);
        // At +02:00, a local 14:00 gives a first guess of 12:00 UTC, where the offset is +02:00,
        // so the result is 12:00 with Kind Utc.
        var offSetTicks = offSet.Ticks * -1;
        return DateTime.SpecifyKind(date.AddTicks(offSetTicks), DateTimeKind.Utc);
    }

    public static DateTime ConvertFromUtcToTimeZone(this DateTime date, string timeZone)
    {
        var offSet = GetUtcOffset(date, timeZone);
        // The result keeps the input's Kind.
        return date.AddTicks(offSet.Ticks);
    }

    public static string DateTimeToYyMmDdHhMmSs(this DateTime date)
    {
        return date.ToString("yyyyMMddHHmmss");
    }

    public static string ToIsoString(this DateTime date)
    {
        // The "s" pattern writes yyyy-MM-ddTHH:mm:ss with no zone suffix.
        return date.ToString("s"); // ISO format 
    }
}
