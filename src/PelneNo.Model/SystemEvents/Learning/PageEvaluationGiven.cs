/*
 * Wraps an Evaluation in a DigiEvent tagged "LearningItem". GetActivity sets a fixed title, uses
 * the page's LearningItemId as ParentId and the evaluation's own Id as ActivityId, and does not
 * record the evaluation's content.
 */
using PelneNo.Model.Learning;

namespace PelneNo.Model.SystemEvents.Learning
{
    public class PageEvaluationGiven : DigiEvent<Evaluation>
    {
        public PageEvaluationGiven(Evaluation payLoad) : base("LearningItem", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"Evaluation given to learning page";
            activity.ParentId = PayLoad.LearningItemId;
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
