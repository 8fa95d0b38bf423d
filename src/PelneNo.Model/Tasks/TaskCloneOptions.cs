/*
 * Target settings for TaskGenerator.Clone. Board id is always applied, board date only when set,
 * and the two category ids decide whether the clone becomes an action item.
 */
using System;

namespace PelneNo.Model.Tasks
{
    public class TaskCloneOptions
    {
        public int BoardId { get; set; }
        public int TimeZoneOffset { get; set; }
        public int? ColumnCategoryId { get; set; }
        public int? RowCategoryId { get; set; }
        public string ResponsibleUser { get; set; }
        public string ResponsibleDisplayName { get; set; }
        public string ResponsibleUserId { get; set; }
        public DateTime? BoardDate { get; set; }
    }
}
