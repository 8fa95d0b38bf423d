/*
 * Adds a time of day, packed into an integer, to a date by splitting its zero-padded digits into
 * hours, minutes and seconds.
 */
using System;

namespace PelneNo.Jobs.SqlDataImporter.JobParts
{
    public class ValueDateTimeParser
    {

        public DateTime ParseTime(DateTime date, int time)
        {
            //6 length
            //160648
            //5 length
            //71122
            //4 Length
            //1420


            var timeToParse = time.ToString("D4");
            double hour = 0;
            double min = 0;
            double sec = 0;
            // D4 pads to at least four digits, so 5 becomes 0005 and adds 5 seconds. Four digits
            // are read as minutes and seconds, so 1420 adds 14 minutes and 20 seconds.
            if (timeToParse.Length == 4)
            {
                min = Convert.ToSingle(timeToParse.Substring(0, 2));
                sec = Convert.ToSingle(timeToParse.Substring(2, 2));
            }

            if (timeToParse.Length == 5)
            {
                hour = Convert.ToSingle(timeToParse.Substring(0, 1));
                min = Convert.ToSingle(timeToParse.Substring(1, 2));
                sec = Convert.ToSingle(timeToParse.Substring(3, 2));
            }

            // Six digits such as 160648 give 16 hours, 6 minutes and 48 seconds; a longer string
            // matches no branch, and the date comes back unchanged.
            if (timeToParse.Length == 6)
            {
                hour = Convert.ToSingle(timeToParse.Substring(0, 2));
                min = Convert.ToSingle(timeToParse.Substring(2, 2));
                sec = Convert.ToSingle(timeToParse.Substring(4, 2));
            }

            date = date.AddHours(hour);
            date = date.AddMinutes(min);
            date = date.AddSeconds(sec);
            return date;
        }
    }
}
