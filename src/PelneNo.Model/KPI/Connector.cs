/*
 * Holds a connector record for a customer, with its jobs, modification and heartbeat stamps, and
 * flags that are not stored. The stored tick count LastRegisteredTimeRunning is read as a TimeSpan
 * through the computed TimeRunning property.
 */
using PelneNo.Model.Jobs;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PelneNo.Model.KPI
{
    public class Connector
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public int CustomerId { get; set; }

        public List<Job> Jobs { get; set; }

        public DateTime? LastModified { get; set; }

        public DateTime? LastHeartbeat { get; set; }

        public string LastModifiedByUserId { get; set; }

        public string LastModifiedByUser { get; set; }

        public string LastModifiedByUserDisplayName { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Running time is kept as a raw tick count in a plain long; read it through TimeRunning
        /// rather than converting it by hand.
        /// </summary>
        public long? LastRegisteredTimeRunning { get; set; }

        [NotMapped]
        public bool HasJobWithRecentErrors { get; set; }

        [NotMapped]
        public bool HeartbeatActive { get; set; }

        [NotMapped]
        public TimeSpan? TimeRunning
        {
            get
            {
                // Null ticks give a null TimeSpan; e.g. 600000000 ticks give one minute.
                if (LastRegisteredTimeRunning.HasValue)
                    return TimeSpan.FromTicks(LastRegisteredTimeRunning.Value);
                return null;
            }
        }
    }
}
