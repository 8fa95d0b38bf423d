/*
 * Wraps a removed Favorite in a DigiEvent tagged "LearningItem". It mirrors PageAddedAsFavorite:
 * same ParentId and ActivityId mapping, with only the fixed title differing.
 */
using PelneNo.Model.Learning;

namespace PelneNo.Model.SystemEvents.Learning
{
    public class PageRemoveFavorite : DigiEvent<Favorite>
    {
        public PageRemoveFavorite(Favorite payLoad) : base("LearningItem", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"Page removed as favorite";
            activity.ParentId = PayLoad.LearningItemId;
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
