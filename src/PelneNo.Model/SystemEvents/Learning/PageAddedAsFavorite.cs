/*
 * Wraps a Favorite in a DigiEvent tagged "LearningItem". GetActivity sets a fixed title, links the
 * entry to the favorited learning item through ParentId, and uses the Favorite's own Id as
 * ActivityId.
 */
using PelneNo.Model.Learning;

namespace PelneNo.Model.SystemEvents.Learning
{
    public class PageAddedAsFavorite : DigiEvent<Favorite>
    {
        public PageAddedAsFavorite(Favorite payLoad) : base("LearningItem", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"Page added as favorite";
            activity.ParentId = PayLoad.LearningItemId;
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
