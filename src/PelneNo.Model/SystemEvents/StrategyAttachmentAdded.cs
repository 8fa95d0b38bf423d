/*
 * Wraps a StrategyAttachment in a DigiEvent tagged "StrategyGoal". GetActivity explicitly sets
 * Activity and Action and a fixed title. It uses the attachment's StrategyGoalId as both
 * ActivityId and ParentId, so the entry is filed under the goal rather than the attachment.
 */
using System;
using System.Security;

namespace PelneNo.Model.SystemEvents
{
    public class StrategyAttachmentAdded : DigiEvent<StrategyAttachment>
    {
       
        public StrategyAttachmentAdded(StrategyAttachment payLoad) : base("StrategyGoal", payLoad)
        {


        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Activity = "StrategyGoal";
            activity.Action = "StrategyAttachmentAdded";

            activity.Title = $"added attachment to Strategy Goal";
            activity.ActivityId = PayLoad.StrategyGoalId;
            activity.ParentId = PayLoad.StrategyGoalId;

            return activity;

        }

    }
}
