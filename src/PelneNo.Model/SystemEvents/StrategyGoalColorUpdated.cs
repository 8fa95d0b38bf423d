/*
 * Wraps a StrategyGoal whose color changed. GetActivity sets Action to the event name, a title
 * with the goal Name, and the goal Id as ActivityId. The color value itself is not written to the
 * entry.
 */
using PelneNo.Model.Strategy;
using System;

namespace PelneNo.Model.SystemEvents
{
   public class StrategyGoalColorUpdated : DigiEvent<StrategyGoal>
    {

        public StrategyGoalColorUpdated(StrategyGoal payLoad) : base("StrategyGoal", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Action = "StrategyGoalColorUpdated";

            activity.Title = $"updated color on strategy goal: {PayLoad.Name}";
            activity.ActivityId = PayLoad.Id;
           

            return activity;
        }
    }
}
