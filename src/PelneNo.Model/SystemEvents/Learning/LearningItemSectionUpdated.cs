/*
 * Wraps a changed LearningItemSection in a DigiEvent tagged "LearningItemSection". GetActivity
 * takes the base activity entry, sets a fixed title, and copies the section's Title into
 * Description and its Id into ActivityId.
 */
using PelneNo.Model.Learning;

namespace PelneNo.Model.SystemEvents.Learning
{
    public class LearningItemSectionUpdated : DigiEvent<LearningItemSection>
    {
        public LearningItemSectionUpdated(LearningItemSection payLoad) : base("LearningItemSection", payLoad)
        {
        }
        public override ActivityLogItem GetActivity()
        {

            var activity = base.GetActivity();
            activity.Title = $"Learning Section changed";
            activity.Description = PayLoad.Title;
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
