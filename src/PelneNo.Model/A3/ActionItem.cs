/*
 * Projects a board task into a flat action item that carries identity, title, text, status, board,
 * responsible user, comment and attachment counts, and last-modified fields.
 */
using System;

namespace PelneNo.Model.A3
{
    public class ActionItem : TaskIdentity
    {
        public ActionItem()
        {

        }

        /// <summary>
        /// Copies the task field by field, and BoardId comes from the base type. IsDeleted is not
        /// copied, so it stays false.
        /// </summary>
        public ActionItem(BoardTask task)
        {
            Id = task.Id;
            Title = task.Title;
            Text = task.Text;
            Status = task.Status;
            CustomerId = task.CustomerId;
            BoardDate = task.BoardDate;
            BoardId = task.BoardId;
            ResponsibleUserId = task.ResponsibleUserId;
            ResponsibleDisplayName = task.ResponsibleDisplayName;
            ResponsibleUser = task.ResponsibleUser;
            CommentCount = task.CommentCount;
            AttachmentCount = task.AttachmentCount;
            LastModified = task.LastModified;
            LastModifiedByUser = task.LastModifiedByUser;
            LastModifiedByUserId = task.LastModifiedByUserId;

        }

        public int Id { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// CustomerId and BoardDate are nullable and copied as they are, so they can be null on an
        /// item built from a task.
        /// </summary>
        public int? CustomerId { get; set; }
        public bool IsDeleted { get; set; }

        public DateTime? BoardDate { get; set; }

        public string ResponsibleUser { get; set; }
        public string ResponsibleDisplayName { get; set; }
        public string ResponsibleUserId { get; set; }

        public int CommentCount { get; set; }
        public int AttachmentCount { get; set; }

        public DateTime LastModified { get; set; }
        public string LastModifiedByUser { get; set; }
        public string LastModifiedByUserId { get; set; }
    }
}
