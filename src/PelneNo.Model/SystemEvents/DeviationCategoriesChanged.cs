/*
 * Logs a change to a deviation's categories, keyed by DeviationId. Action keeps the base event
 * name, and the categories themselves appear only in the JSON payload.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationCategoriesChanged : DigiEvent<DeviationCategories>
    {
        public DeviationCategoriesChanged(DeviationCategories payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Title = "Changed deviation categories";
            activityItem.ActivityId = PayLoad.DeviationId;

            return activityItem;
        }
    }
}
