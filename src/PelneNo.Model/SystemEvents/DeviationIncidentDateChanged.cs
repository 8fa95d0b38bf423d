/*
 * Logs a change of a deviation's incident date.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationIncidentDateChanged : DigiEvent<DeviationIncidentDate>
    {
        public DeviationIncidentDateChanged(DeviationIncidentDate payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationIncidentDateChanged";
            // Each date is formatted as day.month.year. A null date becomes empty through ?., so a
            // first-time set reads "from:  to " followed by the new date.
            activityItem.Title = "updated deviation incident date from: " + PayLoad.OldIncidentDate?.ToString("dd.MM.yyyy") + " to " + PayLoad.NewIncidentDate?.ToString("dd.MM.yyyy");
            activityItem.ActivityId = PayLoad.DeviationId;

            return activityItem;
        }
    }
}
