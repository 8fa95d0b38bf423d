/*
 * Logs a comment on a deviation and uses the comment text as the entry's description.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationCommentedOn : DigiEvent<DeviationComment>
    {
        public DeviationCommentedOn(DeviationComment payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationComment";
            activityItem.Title = "commented on deviation";
            activityItem.ActivityId = PayLoad.DeviationId;
            activityItem.Description = PayLoad.Comment;
            // ParentId repeats the deviation id, which files the entry under that deviation the
            // same way the attachment events do.
            activityItem.ParentId = PayLoad.DeviationId;

            return activityItem;
        }
    }
}
