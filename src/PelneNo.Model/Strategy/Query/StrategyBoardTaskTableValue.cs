/*
 * One row of a strategy board task table query result. It holds the task id, color, asset, goal,
 * title, status, dates and responsible user.
 */
using System;

namespace PelneNo.Model.Strategy.Query
{
    public class StrategyBoardTaskTableValue
    {
        public int BoardTaskId { get; set; }

        public String Color { get; set; }

        public string AssetName { get; set; }

        public int? AssetId { get; set; }

        public int? CustomerId { get; set; }

        public string Goal { get; set; }

        public string Title { get; set; }

        public string Status { get; set; }

        public DateTime LastModified { get; set; }

        /// <summary>
        /// Nullable, unlike LastModified, so a row without a board date keeps null here.
        /// </summary>
        public DateTime? BoardDate { get; set; }

        public string ResponsibleUserId { get; set; }

        public string ResponsibleUser { get; set; }
    }
}
