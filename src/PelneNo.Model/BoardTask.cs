/*
 * One task on a board. It records the task's place (board, row and column category, sort order)
 * and its links to a parent, sibling, repeat parent, A3 step or improvement suggestion. It also
 * holds its times, its responsible user, and audit fields for creation and last change. Counts of
 * sub-tasks, comments and attachments sit next to the collections themselves, which have no
 * initializers and stay null until set.
 */
using System;
using System.Collections.Generic;
using PelneNo.Model.SmartActionList;
using PelneNo.Model.Tasks;

namespace PelneNo.Model
{
    public class BoardTask : ICreatedBy
    {
        public int Id { get; set; }
        public int? ParentId { get; set; }
        public int BoardId { get; set; }
        public int? CustomerId { get; set; }
        public int? SiblingId { get; set; }
        public int? RepeatParentId { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Status { get; set; }
        public string Color { get; set; }
        public string TaskType { get; set; }
        public int SortOrder { get; set; }
        public bool IsActionItem { get; set; }
        public bool IsDeleted { get; set; }
        public bool HasComments { get; set; }
        public int DurationInSeconds { get; set; }
        public int? RowCategoryId { get; set; }
        public int? ColumnCategoryId { get; set; }
        public int? A3Id { get; set; }
        public int? A3StepId { get; set; }
        public int? ImprovementSuggestionId { get; set; }
        public DateTime? BoardDate { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public DateTime? ArchivedDate { get; set; }
        public string ResponsibleUserId { get; set; }
        public string ResponsibleUser { get; set; }
        public string ResponsibleDisplayName { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUser { get; set; }
        public DateTime LastModified { get; set; }
        public string LastModifiedByUserId { get; set; }
        public string LastModifiedByUser { get; set; }
        /// <summary>
        /// These counts are plain fields, not derived from the collections below, so they change
        /// only when something sets them.
        /// </summary>
        public int SubTaskCount { get; set; }
        public int SubTaskCompletedCount { get; set; }
        public int CommentCount { get; set; }
        public int AttachmentCount { get; set; }
        public ICollection<TaskTag> Tags { get; set; }
        public ICollection<BoardTaskComment> Comments { get; set; }
        public ICollection<BoardTaskAttachment> Attachments { get; set; }
        public ICollection<BoardTask> SubTasks { get; set; }
        public ICollection<BoardTaskStrategyGoal> Goals { get; set; }
        public List<SmartActionListCell> Cells { get; set; }
    }
}
