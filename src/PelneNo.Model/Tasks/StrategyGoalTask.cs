/*
 * Light view of a strategy goal task, with board date, responsible user and type ids all optional.
 */
using System;

namespace PelneNo.Model.Tasks
{
    public class StrategyGoalTask
    {
        /// <summary>
        /// The type and entity labels are preset here, but their public setters let callers
        /// overwrite them.
        /// </summary>
        public StrategyGoalTask()
        {
            TaskType = "Strategy";
            EntityType = "BoardTaskStrategyGoal";
        }
        public int Id { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Color { get; set; }
        public string Status { get; set; }
        public DateTime? BoardDate { get; set; }
        public string ResponsibleUserId { get; set; }
        public string EntityType { get; set; }
        public string TaskType { get; set; }
        public int? TaskTypeId { get; set; }
        public int? SiblingId { get; set; }
    }
}
