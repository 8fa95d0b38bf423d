/*
 * Wraps a StrategyGoal whose start date changed. GetActivity writes StartDate, rendered with
 * ToString, into the title, stores the goal Id as ActivityId, and uses the goal Name as
 * Description.
 */
using PelneNo.Model.Strategy;

namespace PelneNo.Model.SystemEvents
{
    public class StrategyGoalStartDateUpdated : DigiEvent<StrategyGoal>
    {
        public StrategyGoalStartDateUpdated(StrategyGoal payLoad) : base("StrategyGoal", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();

            activity.Title = $"updated Strategygoal start date: {PayLoad.StartDate.ToString()}";
            activity.ActivityId = PayLoad.Id;
            activity.Description = PayLoad.Name;
            return activity;
        }
    }
}
