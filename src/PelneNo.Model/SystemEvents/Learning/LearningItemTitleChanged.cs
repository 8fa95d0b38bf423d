/*
 * Wraps a LearningItemTitle in a DigiEvent tagged "LearningItem". GetActivity sets a fixed title,
 * puts the new title in Description and uses the payload's ItemId as ActivityId, so the entry
 * refers to the learning item itself.
 */
using PelneNo.Model.Learning;

namespace PelneNo.Model.SystemEvents.Learning
{
    public class LearningItemTitleChanged : DigiEvent<LearningItemTitle>
    {
        public LearningItemTitleChanged(LearningItemTitle payLoad) : base("LearningItem", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {

            var activity = base.GetActivity();
            activity.Title = $"LearningItem title changed";
            activity.Description = PayLoad.Title;
            activity.ActivityId = PayLoad.ItemId;
            return activity;
            
        }
    }
}
