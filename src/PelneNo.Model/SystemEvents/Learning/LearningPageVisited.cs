/*
 * Wraps a LearningPageVisit in a DigiEvent tagged "LearningItem". GetActivity sets a fixed title,
 * links the entry to its learning item through ParentId, and uses the visit record's own Id as
 * ActivityId.
 */
using PelneNo.Model.Learning;

namespace PelneNo.Model.SystemEvents.Learning
{
    public class LearningPageVisited : DigiEvent<LearningPageVisit>
    {
        public LearningPageVisited(LearningPageVisit payLoad) : base("LearningItem", payLoad)
        {

        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();

            activity.Title = $"Learning page visited";
            activity.ParentId = PayLoad.LearningItemId;
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
