/*
 * Wraps a deleted BoardTaskComment. GetActivity puts the comment text in the title and in
 * Description, sets Activity and Action explicitly, and uses BoardTaskId for ActivityId and
 * ParentId. Unlike TaskComment, it does not touch the owner fields.
 */
using PelneNo.Model.Tasks;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class TaskCommentDeleted : DigiEvent<BoardTaskComment>
    {
        public TaskCommentDeleted(BoardTaskComment payLoad) : base("BoardTask", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();

            activity.Action = $"TaskCommentDeleted";
            activity.Title = $"deleted comment {PayLoad.Comment} from task";
            activity.Activity = ("BoardTask");
            activity.ActivityId = PayLoad.BoardTaskId;
            activity.Description = PayLoad.Comment;
            activity.ParentId = PayLoad.BoardTaskId;

            return activity;

        }
    }

}
