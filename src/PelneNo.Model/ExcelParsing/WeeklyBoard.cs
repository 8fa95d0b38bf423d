/*
 * Recognises category names as weekdays, using seven WeekDay entries that each hold English and
 * Scandinavian short and full names. Each instance builds its own list from Monday to Sunday, and
 * every lookup relies on that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.ExcelParsing
{
    public class WeeklyBoard
    {
        private IList<WeekDay> _days = new List<WeekDay>();

        public WeeklyBoard()
        {
            _days.Add(new WeekDay(WeekDays.Monday, new List<string>() { "Mon", "Mond", "Monday", "Man", "Mand", "Mandag" }));
            _days.Add(new WeekDay(WeekDays.Tuesday, new List<string>() { "Tue", "Tues", "Tuesday", "Tir", "Tirs", "Tirsdag" }));
            _days.Add(new WeekDay(WeekDays.Wednesday, new List<string>() { "Wed", "Wedn", "Wednesday", "Ons", "Onsd", "Onsdag" }));
            _days.Add(new WeekDay(WeekDays.Thursday, new List<string>() { "Thu", "Thur", "Thursday", "Tor", "Tors", "Torsdag" }));
            _days.Add(new WeekDay(WeekDays.Friday, new List<string>() { "Fri", "Frid", "Friday", "Fre", "Fred", "Fredag" }));
            _days.Add(new WeekDay(WeekDays.Saturday, new List<string>() { "Sat", "Satur", "Saturday", "Lør", "Lørd", "Lørdag" }));
            _days.Add(new WeekDay(WeekDays.Sunday, new List<string>() { "Sun", "Sund", "Sunday", "Søn", "Sønd", "Søndag" }));
        }

        /// <summary>
        /// Returns true when any weekday's names match, ignoring case after the input is trimmed.
        /// </summary>
        public bool IsCategoryWeekday(string category)
        {
            return _days.Any(d => d.IsMatch(category));
        }

        public WeekDay GetWeekDay(int dayOfWeek)
        {
            // The index is one-based: 1 gives Monday and 7 gives Sunday, while 0 or 8 throws
            // ArgumentOutOfRangeException.
            return _days[dayOfWeek - 1];
        }

        /// <summary>
        /// Sets WeekdayName to the name of the matching enum value, so "Tirs" becomes "Tuesday". A
        /// name with no match throws ArgumentException and leaves the category unchanged.
        /// </summary>
        public void AssignWeekDayToCategory(BoardCategory category)
        {
            var weekday = _days.FirstOrDefault(d => d.IsMatch(category.Name));

            if (weekday == null)
                throw new System.ArgumentException($"Category name {category.Name} is not a weekday");

            category.WeekdayName = weekday.Day.ToString();
        }
    }
}
