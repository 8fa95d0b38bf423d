/*
 * Wraps a LearningPageComment in a DigiEvent tagged "LearningItem". GetActivity sets a fixed
 * title, uses LearningItemId as ParentId and the comment's own Id as ActivityId, and does not copy
 * the comment text.
 */
using PelneNo.Model.Learning;

namespace PelneNo.Model.SystemEvents.Learning
{
    public class PageCommentAdded : DigiEvent<LearningPageComment>
    {
        public PageCommentAdded(LearningPageComment payLoad) : base("LearningItem", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"Comment added to learning page";
            activity.ParentId = PayLoad.LearningItemId;
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
