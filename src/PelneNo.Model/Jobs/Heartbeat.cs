/*
 * Pairs a Guid id with a TimeSpan of running time.
 */
using System;

namespace PelneNo.Model.Jobs
{
    public class Heartbeat
    {
        public Guid Id { get; set; }
        public TimeSpan TimeRunning { get; set; }
    }
}
