/*
 * Wraps a StrategyGoalInfo for a newly created goal. GetActivity sets Action and a fixed title,
 * the goal Name as Description and its Id as ActivityId. It records the payload's last-modified
 * user name and id as the activity owner.
 */
using PelneNo.Model.Strategy;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class StrategyGoalCreated : DigiEvent<StrategyGoalInfo>
    {
        

        public StrategyGoalCreated(StrategyGoalInfo payLoad) : base("StrategyGoal", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Action = "StrategyGoalCreated";

            activity.Title = $"created new Strategy goal";
            activity.Description = PayLoad.Name;
            activity.ActivityId = PayLoad.Id;
            activity.ActivityOwner = PayLoad.LastModifiedByUser;
            activity.ActivityOwnerUserId = PayLoad.LastModifiedByUserId;
            // Links the goal to its strategy board: ParentId takes BoardId, and ParentActivity is
            // the fixed "Strategy" label.
            activity.ParentId = PayLoad.BoardId;
            activity.ParentActivity = "Strategy";

            return activity;
        }
    }
}
