/*
 * Wraps a StrategyGoalAssetInfo in a DigiEvent tagged "StrategyGoal". GetActivity sets a fixed
 * title, stores the goal's name in ParentDescription rather than Description, and uses
 * StrategyGoalId as ActivityId.
 */
using PelneNo.Model.Strategy;

namespace PelneNo.Model.SystemEvents
{
   public class StrategyGoalAssetUpdated : DigiEvent<StrategyGoalAssetInfo>
    {
        public StrategyGoalAssetUpdated(StrategyGoalAssetInfo payLoad) : base("StrategyGoal", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();

            activity.Title = $"updated strategygoal asset";
            activity.ParentDescription = PayLoad.StrategyGoalName;
            activity.ActivityId = PayLoad.StrategyGoalId;
           
            return activity;
        }
    }
}
