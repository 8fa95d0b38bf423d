/*
 * Wraps a StrategyGoal whose end date changed. GetActivity writes EndDate, rendered with ToString,
 * into the title, and stores the goal Id as ActivityId and its Name as Description.
 */
using PelneNo.Model.Strategy;

namespace PelneNo.Model.SystemEvents
{
    public class StrategyGoalEndDateUpdated : DigiEvent<StrategyGoal>
    {
        public StrategyGoalEndDateUpdated(StrategyGoal payLoad) : base("StrategyGoal", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();

            activity.Title = $"updated strategygoal end date: {PayLoad.EndDate.ToString()}";
            activity.ActivityId = PayLoad.Id;
            activity.Description = PayLoad.Name;
            return activity;
        }
    }
}
