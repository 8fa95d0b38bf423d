/*
 * Wraps a LearningMaterial whose publish status changed. GetActivity reads PublishStatus when it
 * runs and writes it into the title through ToString, so the payload must already hold the new
 * status. It keeps the material Title as Description and its Id as ActivityId.
 */
using PelneNo.Model.Learning;

namespace PelneNo.Model.SystemEvents.Learning
{
    public class LearningMaterialPublishStatusChanged : DigiEvent<LearningMaterial>
    {
        public LearningMaterialPublishStatusChanged(LearningMaterial payLoad) : base("LearningMaterial", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"LearningMaterial publish status changed to: {PayLoad.PublishStatus.ToString()}";
            activity.Description = PayLoad.Title;
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
