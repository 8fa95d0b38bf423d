/*
 * Wraps a StrategyGoal whose description changed. GetActivity sets a fixed title and the goal Id
 * as ActivityId, and copies the new Description text into the activity Description, where the
 * sibling name and date events store the goal Name.
 */
using PelneNo.Model.Strategy;

namespace PelneNo.Model.SystemEvents
{
    public class StrategyGoalDescriptionUpdated : DigiEvent<StrategyGoal>
    {
        public StrategyGoalDescriptionUpdated(StrategyGoal payLoad) : base("StrategyGoal", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();

            activity.Title = $"updated strategygoal Description";
            activity.ActivityId = PayLoad.Id;
            activity.Description = PayLoad.Description;

            return activity;
        }
    }
}
