/*
 * Wraps a deleted LearningPageComment in a DigiEvent tagged "LearningItem". GetActivity sets a
 * fixed title, links the entry to the page through LearningItemId as ParentId, and uses the
 * comment Id as ActivityId.
 */
using PelneNo.Model.Learning;

namespace PelneNo.Model.SystemEvents.Learning
{
    public class PageCommentDeleted : DigiEvent<LearningPageComment>
    {
        public PageCommentDeleted(LearningPageComment payLoad) : base("LearningItem", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"Learning page Comment deleted";
            activity.ParentId = PayLoad.LearningItemId;
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
