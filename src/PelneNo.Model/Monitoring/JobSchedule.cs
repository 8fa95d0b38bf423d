/*
 * Describes one scheduled job run: connector id and name, job name and type, scheduled time with
 * offset, and job part count.
 */
using System;

using PelneNo.Model.KPI;

namespace PelneNo.Model.Monitoring
{
    public class JobSchedule
    {
        public Guid ConnectorId { get; set; }

        public string ConnectorName { get; set; }

        public string Name { get; set; }

        public string JobType { get; set; }

        public DateTimeOffset ScheduledTime { get; set; }

        public int JobPartsCount { get; set; }
    }
}
