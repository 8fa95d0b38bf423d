/*
 * Wraps a StrategyGoal whose name changed. GetActivity sets Action to the event name and puts the
 * new Name in both the title text and Description, with the goal Id as ActivityId.
 */
using PelneNo.Model.Strategy;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class StrategyGoalNameUpdated : DigiEvent<StrategyGoal>
    {
        public StrategyGoalNameUpdated(StrategyGoal payLoad) : base("StrategyGoal", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Action = "StrategyGoalNameUpdated";

            activity.Title = $"updated name on strategy goal: {PayLoad.Name}";
            activity.ActivityId = PayLoad.Id;
            activity.Description = PayLoad.Name;

            return activity;
        }
    }
}
