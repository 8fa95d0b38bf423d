/*
 * Wraps a deleted LearningItem in a DigiEvent tagged "LearningItem". GetActivity takes the base
 * activity entry, puts the item's Title into both the title text and Description, and puts its Id
 * in ActivityId.
 */
using PelneNo.Model.Learning;

namespace PelneNo.Model.SystemEvents.Learning
{
    public class LearningItemDeleted : DigiEvent<LearningItem>
    {
        public LearningItemDeleted(LearningItem payLoad) : base("LearningItem", payLoad)
        {

        }

        public override ActivityLogItem GetActivity()
        {

            var activity = base.GetActivity();
            activity.Title = $"LearningItem item deleted: {PayLoad.Title}";
            activity.Description = PayLoad.Title;
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
