/*
 * Describes a job for monitoring with its cron expression, next run time, state and run history.
 * It can be filled from a Job or left empty, and Runs starts as an empty list either way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using PelneNo.Model.Jobs;

namespace PelneNo.Model.Monitoring
{
    public class JobMonitor
    {
        public JobMonitor(Job job)
        {
            Id = job.Id;
            Name = job.Name;
            Description = job.Description;
            CronExpression = job.CronExpression;
            Runs = new List<JobRunLog>();
        }

        public JobMonitor()
        {
            Runs = new List<JobRunLog>();
        }

        [Required]
        public int Id { get; set; }

        [Required]
        public string Name { get; set; }

        public string Description { get; set; }


        public string CronExpression { get; set; }

        /// <summary>
        /// This is set only through SetNextTime, which stores the UTC DateTime; a null input keeps
        /// the previous value. Example: 10:00+02:00 is stored as 08:00.
        /// </summary>
        public DateTime? NextTime { get; private set; }

        public void SetNextTime(DateTimeOffset? datetime)
        {
            if (datetime.HasValue)
            {

                NextTime = datetime.Value.UtcDateTime;
            }
        }

        public MonitorState State { get; set; }



        [Required]
        public List<JobRunLog> Runs { get; set; }
    }
}
