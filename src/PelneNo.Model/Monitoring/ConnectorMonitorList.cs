/*
 * Summarizes a connector for monitoring: its id, name, customer, active job count, heartbeat, and
 * day and week states. It can be built from a loaded Connector or projected inside a query through
 * ListModelSelector.
 */
using PelneNo.Model.KPI;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;

namespace PelneNo.Model.Monitoring
{
    public class ConnectorMonitorList
    {
        public ConnectorMonitorList()
        {

        }

        /// <summary>
        /// Starts StateLastDay at NoRun; JobsCount, StateLastWeek and the remaining fields keep
        /// their defaults.
        /// </summary>
        public ConnectorMonitorList(Connector connector)
        {
            this.Id = connector.Id;
            this.Name = connector.Name;
            CustomerId = connector.CustomerId;
            StateLastDay = MonitorState.NoRun;
            LastHeartbeat = connector.LastHeartbeat;

        }

        /// <summary>
        /// This is an expression tree, so a queryable Select can translate it. It counts only jobs
        /// that are not deleted and sets both states to Success instead of computing them.
        /// </summary>
        public static Expression<Func<Connector, ConnectorMonitorList>> ListModelSelector = db => new ConnectorMonitorList
        {
            Id = db.Id,
            Name = db.Name,
            CustomerId = db.CustomerId,
            JobsCount = db.Jobs.Count(j => !j.IsDeleted),
            LastHeartbeat = db.LastHeartbeat,
            StateLastDay = MonitorState.Success,
            StateLastWeek = MonitorState.Success
        };

        [Required]
        public Guid Id { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public int CustomerId { get; set; }

        public int JobsCount { get; set; }

        public DateTime? LastHeartbeat { get; set; }

        public TimeSpan TimeRunning { get; set; }

        public bool HeartbeatActive { get; set; }

        public MonitorState StateLastDay { get; set; }

        public MonitorState StateLastWeek { get; set; }


    }
}
