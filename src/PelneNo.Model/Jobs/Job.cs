/*
 * A job's name, description, enabled and deleted flags, connector Guid, cron expression, job type,
 * optional data source, two filters, source text and its parts.
 */
using System;
using System.Collections.Generic;

namespace PelneNo.Model.Jobs
{
    public class Job
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
        public bool IsDeleted { get; set; }
        public Guid ConnectorId { get; set; }
        public string CronExpression { get; set; }
        public JobType JobType { get; set; }
        public int? DataSourceId { get; set; }
        public string Filter1 { get; set; }
        public string Filter2 { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// Starts as an empty list, so parts can be added without a null check.
        /// </summary>
        public List<JobPart> JobParts { get; set; } = new List<JobPart>();
    }
}
