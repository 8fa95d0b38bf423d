/*
 * Builds new board tasks from an existing one. Copy does the main work: it copies the source's
 * fields, rebuilds tags, live comments, attachment links and the whole subtask tree as new
 * objects, and recomputes the counts. Repeat and Clone start from Copy, then link the result to
 * its source or move it to another board.
 */
using PelneNo.Model.Auditing;
using PelneNo.Model.Users;
using System.Collections.Generic;

namespace PelneNo.Model.Tasks
{
    public class TaskGenerator
    {
        /// <summary>
        /// Id is not copied, so the result is a new task; RepeatParentId points back to the source.
        /// </summary>
        public BoardTask Repeat(UserInfo userInfo, BoardTask task)
        {
            BoardTask repeat = Copy(userInfo, task);
            repeat.RepeatParentId = task.Id;
            return repeat;
        }
        /// <summary>
        /// SiblingId starts null, and the child lists start empty so they get fresh objects rather
        /// than the source's lists.
        /// </summary>
        public BoardTask Copy(UserInfo userInfo, BoardTask task)
        {
            BoardTask copy = new BoardTask()
            {
                BoardId = task.BoardId,
                SiblingId = null,
                ResponsibleUserId = task.ResponsibleUserId,
                ResponsibleUser = task.ResponsibleUser,
                ResponsibleDisplayName = task.ResponsibleDisplayName,
                ArchivedDate = task.ArchivedDate,
                BoardDate = task.BoardDate,
                Color = task.Color,
                CustomerId = task.CustomerId,
                DurationInSeconds = task.DurationInSeconds,
                IsActionItem = task.IsActionItem,
                StartTime = task.StartTime,
                EndTime = task.EndTime,
                LastModified = task.LastModified,
                LastModifiedByUser = task.LastModifiedByUser,
                LastModifiedByUserId = task.LastModifiedByUserId,
                Status = task.Status,
                HasComments = task.HasComments,
                Title = task.Title,
                Text = task.Text,
                TaskType = task.TaskType,
                ImprovementSuggestionId = task.ImprovementSuggestionId,
                RowCategoryId = task.RowCategoryId,
                ColumnCategoryId = task.ColumnCategoryId,
                A3Id = task.A3Id,
                A3StepId = task.A3StepId,
                SortOrder = task.SortOrder,

                Tags = new List<TaskTag>(),
                Comments = new List<BoardTaskComment>(),
                Attachments = new List<BoardTaskAttachment>(),
                SubTasks = new List<BoardTask>()
            };

            Audit.SetCreatedBy(copy, userInfo);

            // A dated task with no start or end time gets its board date for the missing value; an
            // undated task keeps its own values, possibly null.
            if (task.BoardDate.HasValue)
            {
                if (!task.StartTime.HasValue)
                {
                    copy.StartTime = task.BoardDate;
                }
            }

            if (task.BoardDate.HasValue)
            {
                if (!task.EndTime.HasValue)
                {
                    copy.EndTime = task.BoardDate;
                }
            }

            // Null collections are replaced on the passed-in task itself, so the loops below can
            // run.
            if (task.Tags == null)
            {
                task.Tags = new List<TaskTag>();
            }
            if (task.Comments == null)
            {
                task.Comments = new List<BoardTaskComment>();
            }
            if (task.Attachments == null)
            {
                task.Attachments = new List<BoardTaskAttachment>();
            }
            if (task.SubTasks == null)
            {
                task.SubTasks = new List<BoardTask>();
            }

            foreach (TaskTag t in task.Tags)
            {
                copy.Tags.Add(new TaskTag() { BoardTaskId = t.BoardTaskId, Tag = t.Tag });
            }

            // Deleted comments are skipped, and replies are not carried because the new comment's
            // constructor starts Replies empty.
            foreach (BoardTaskComment c in task.Comments)
            {
                if (!c.IsDeleted)
                {
                    copy.Comments.Add(new BoardTaskComment() { Comment = c.Comment, CommentedBy = c.CommentedBy, CommentDate = c.CommentDate, CommentedByUserDisplayName = c.CommentedByUserDisplayName, CommentedByUserId = c.CommentedByUserId });
                }
            }

            foreach (BoardTaskAttachment a in task.Attachments)
            {
                // Only FileInfoId is copied, so the new attachment rows point at the same stored
                // files.
                copy.Attachments.Add(new BoardTaskAttachment() { FileInfoId = a.FileInfoId });
            }

            foreach (BoardTask sub in task.SubTasks)
            {
                // Because Copy calls itself, every copied subtask at any depth is reset to
                // "blank", while the top-level copy keeps the source status.
                BoardTask subCopy = new TaskGenerator().Copy(userInfo, sub);
                subCopy.Status = "blank";

                copy.SubTasks.Add(subCopy);
            }

            // Counts follow the copied lists: three comments with one deleted give 2, and no
            // subtask counts as completed.
            copy.SubTaskCount = copy.SubTasks.Count;
            copy.SubTaskCompletedCount = 0;
            copy.CommentCount = copy.Comments.Count;
            copy.AttachmentCount = copy.Attachments.Count;

            return copy;
        }
        /// <summary>
        /// Clone keeps the source SiblingId, moves the task to the target board, and takes the
        /// attachment and subtask counts from the source's stored values.
        /// </summary>
        public BoardTask Clone(UserInfo userInfo, BoardTask task, TaskCloneOptions cloneOptions)
        {
            BoardTask clone = Copy(userInfo, task);
            clone.SiblingId = task.SiblingId;
            clone.BoardId = cloneOptions.BoardId;
            clone.AttachmentCount = task.AttachmentCount;
            clone.SubTaskCount = task.SubTaskCount;
            clone.SubTaskCompletedCount = task.SubTaskCompletedCount;

            if (cloneOptions.BoardDate.HasValue)
            {
                clone.BoardDate = cloneOptions.BoardDate;
            }

            // With neither category given, the clone has no row or column, becomes an action item
            // and keeps the source's responsible user.
            if (cloneOptions.RowCategoryId == null && cloneOptions.ColumnCategoryId == null)
            {
                clone.RowCategoryId = null;
                clone.ColumnCategoryId = null;
                clone.IsActionItem = true;
                return clone;
            }

            // Otherwise both category ids and all three responsible-user fields come from the
            // options, so a null option clears the copied value.
            clone.RowCategoryId = cloneOptions.RowCategoryId;
            clone.ColumnCategoryId = cloneOptions.ColumnCategoryId;
            clone.ResponsibleUserId = cloneOptions.ResponsibleUserId;
            clone.ResponsibleUser = cloneOptions.ResponsibleUser;
            clone.ResponsibleDisplayName = cloneOptions.ResponsibleDisplayName;
            return clone;
        }
    }
}
