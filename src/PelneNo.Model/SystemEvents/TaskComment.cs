/*
 * Wraps a BoardTaskComment in a DigiEvent tagged "BoardTask". GetActivity sets Action and a fixed
 * title and puts the comment text in Description. It uses BoardTaskId as both ActivityId and
 * ParentId, and records the commenter's name and user id as the activity owner.
 */
using System;
using PelneNo.Model.Tasks;

namespace PelneNo.Model.SystemEvents
{
    public class TaskComment : DigiEvent<BoardTaskComment>
    {
        public TaskComment(BoardTaskComment payLoad) : base("BoardTask", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();

            activity.Action = $"TaskComment";
            activity.Title = $"commented on task";
            activity.ActivityId = PayLoad.BoardTaskId;
            activity.Description = PayLoad.Comment;
            activity.ParentId = PayLoad.BoardTaskId;
            activity.ActivityOwner = PayLoad.CommentedBy;
            activity.ActivityOwnerUserId = PayLoad.CommentedByUserId;

            return activity;

        }
    }

}
