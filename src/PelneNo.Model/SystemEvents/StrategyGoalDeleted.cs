/*
 * Wraps a deleted StrategyGoal in a DigiEvent tagged "StrategyGoal". GetActivity puts the goal
 * Name into both the title text and Description, and its Id into ActivityId.
 */
using PelneNo.Model.Strategy;

namespace PelneNo.Model.SystemEvents
{
    public class StrategyGoalDeleted : DigiEvent<StrategyGoal>
    {
        public StrategyGoalDeleted(StrategyGoal payLoad) : base("StrategyGoal", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"deleted strategy goal {PayLoad.Name}";
            activity.ActivityId = PayLoad.Id;
            activity.Description = PayLoad.Name;

            return activity;
        }

    }
}
