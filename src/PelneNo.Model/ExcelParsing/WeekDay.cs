/*
 * Pairs a weekday with its accepted names and tests text against those names.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.ExcelParsing
{
    public class WeekDay
    {
        public WeekDays Day { get; private set; }

        public IList<string> ValidNames { get; private set; }

        public WeekDay(WeekDays day, IList<string> validNames)
        {
            Day = day;
            ValidNames = validNames;
        }

        /// <summary>
        /// Only the input is trimmed, and both sides are upper-cased, so " mandag " matches
        /// "Mandag"; a null category throws.
        /// </summary>
        public bool IsMatch(string category)
        {
            return ValidNames.Any(v => v.ToUpper() == category.Trim().ToUpper());
        }
    }
}
