using System;

namespace PelneNo.Model.DateAndTime
{
    public static class TimezoneConverter
    {
        // SQL Server's AT TIME ZONE takes Windows names; IANA names are converted, Windows names pass as they are.
        public static string GetWindowsTimeZone(string timeZone)
        {
            // Null, empty or blank input is returned unchanged.
            if (string.IsNullOrWhiteSpace(timeZone))
                return timeZone;

            // Ids that are not IANA ids, including Windows ids, come back unchanged.
            return TimeZoneInfo.TryConvertIanaIdToWindowsId(timeZone, out var windowsId) ? windowsId : timeZone;
        }
    }
}
