/*
 * Logs a deviation's move to another area.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationAreaChanged : DigiEvent<DeviationArea>
    {
        public DeviationAreaChanged(DeviationArea payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationAreaChanged";

            // Only the new area name goes into the title. A null NewAreaName leaves just the
            // prefix, because string concatenation treats null as empty.
            activityItem.Title = "updated deviation area to: " + PayLoad.NewAreaName;
            activityItem.ActivityId = PayLoad.DeviationId;
            return activityItem;
        }
    }
}
