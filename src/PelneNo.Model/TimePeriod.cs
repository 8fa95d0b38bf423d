/*
 * A span of time from From to To, both DateTime values.
 */
using System;

namespace PelneNo.Model
{
    public class TimePeriod
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }
}
