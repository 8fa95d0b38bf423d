/*
 * Carries one action task's data on top of what TaskIdentity provides: title, text, responsible
 * user, status and type. It also holds links to a parent action, a board task, row and column
 * categories, an A3 step, a sibling and a repeat parent, plus a comment count and tags.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelneNo.Model.ActionList
{
    public class ActionTask: TaskIdentity
    {
        public string Title { get; set; }

        public string Text { get; set; }

        public string ResponsibleUser { get; set; }

        public string ResponsibleDisplayName { get; set; }

        public string Status { get; set; }

        public string ActionType { get; set; }

        /// <summary>
        /// ActionParentId is a plain int, so it reads 0 when not assigned, unlike the nullable ids
        /// below.
        /// </summary>
        public int ActionParentId { get; set; }

        public string ActionParentText { get; set; }

        public int BoardTaskId { get; set; }

        public string BoardName { get; set; }

        public DateTime? BoardDate { get; set; }

        public int? ColumnCategoryId { get; set; }

        public int? RowCategoryId { get; set; }

        public int CommentCount { get; set; }

        public int? A3StepId { get; set; }

        public int? SiblingId { get; set; }

        public int? RepeatParentId { get; set; }

        public ICollection<TaskTag> Tags { get; set; }
    }
}
