/*
 * Wraps a deleted LearningMaterial in a DigiEvent tagged "LearningMaterial". GetActivity builds on
 * the base activity entry, putting the material's Title in the title text and in Description, and
 * its Id in ActivityId.
 */
using PelneNo.Model.Learning;

namespace PelneNo.Model.SystemEvents.Learning
{
    public class LearningMaterialDeleted : DigiEvent<LearningMaterial>
    {
        public LearningMaterialDeleted(LearningMaterial payLoad) : base("LearningMaterial", payLoad)
        {
        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"LearningMaterial deleted: {PayLoad.Title}";
            activity.Description = PayLoad.Title;
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
