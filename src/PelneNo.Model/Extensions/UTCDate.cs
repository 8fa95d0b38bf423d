/*
 * Shifts dates by a time zone offset given in hours or minutes. Every method subtracts the offset
 * except AdjustLocalToUTCDateWithOffsetInMinutes, which adds it.
 */
using System;

namespace PelneNo.Model.Extensions
{
    public static class UTCDate
    {
        public static DateTime AdjustUTCDate(this DateTime utcDate, double timeZoneOffset)
        {
            // An offset of 2 turns 12:00 into 10:00, while an offset of zero returns the date
            // untouched.
            if (timeZoneOffset == 0)
                return utcDate;

            return utcDate.AddHours(-timeZoneOffset);
        }

        public static DateTime? AdjustUTCDateWithOffsetInMinutes(this DateTime? date, int? offsetInMinutes)
        {
            // A missing date or a missing offset returns the input unchanged; an offset of -60
            // turns 10:00 into 11:00.
            if (date.HasValue && offsetInMinutes.HasValue)
            {
                return date.Value.AddMinutes(-1 * offsetInMinutes.Value);
            }

            return date;
        }

        public static DateTime AdjustUTCDateWithOffsetInMinutes(this DateTime date, int? offsetInMinutes)
        {
            if (offsetInMinutes.HasValue)
            {
                return date.AddMinutes(-1 * offsetInMinutes.Value);
            }

            return date;
        }

        /// <summary>
        /// Adds the offset, so 10:00 with an offset of 60 becomes 11:00.
        /// </summary>
        public static DateTime AdjustLocalToUTCDateWithOffsetInMinutes(this DateTime date, int offsetInMinutes)
        {
            return date.AddMinutes(offsetInMinutes);
        }
    }
}
