/*
 * Describes one month by year, number, two names and an inclusive Fra to Til range.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class QuavibexMonth : BaseEntityWithRegularId
    {
        public Int32 Aar { get; set; }
        public Int32 MndNr { get; set; }
        public DateTime Fra { get; set; }
        public DateTime Til { get; set; }
        public string Mnd { get; set; }
        public string EngMnd { get; set; }

        public Boolean IsDateInMonth(DateTime date)
        {
            // Time of day counts: if Til is midnight of the last day, later times on that day
            // return false.
            return date >= Fra && date <= Til;
        }
    }
}
