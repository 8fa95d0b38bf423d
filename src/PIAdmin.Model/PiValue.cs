/*
 * Holds one PI reading: its time, value, unit abbreviation and a quality flag.
 */
using System;

namespace PIAdmin.Model
{
    public class PiValue
    {
        public DateTime TimeStamp { get; set; }
        public object Value { get; set; }
        public string UnitsAbbrevation { get; set; }
        public bool Good { get; set; }
    }
}
