/*
 * Wraps a removed Evaluation in a DigiEvent tagged "LearningItem". It mirrors PageEvaluationGiven:
 * same payload type and same ParentId and ActivityId mapping. The two differ only in the fixed
 * title.
 */
using PelneNo.Model.Learning;

namespace PelneNo.Model.SystemEvents.Learning
{
    public class PageEvaluationRemoved : DigiEvent<Evaluation>
    {
        public PageEvaluationRemoved(Evaluation payLoad) : base("LearningItem", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"Evaluation removed from learning page";
            activity.ParentId = PayLoad.LearningItemId;
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
