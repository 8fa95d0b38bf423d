/*
 * Logs a change to a custom field on a deviation. The constructor also takes an optional data-list
 * item, so a list-backed field can be logged by its readable name.
 */
using PelneNo.Model.Data;
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationCustomFieldChanged : DigiEvent<DeviationTypeFieldValue>
    {
        private readonly DataListItem dataListItem;

        public DeviationCustomFieldChanged(DeviationTypeFieldValue payLoad, DataListItem dataListItem) : base("Deviation", payLoad)
        {
            this.dataListItem = dataListItem;
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationCustomFieldChanged";

            // When a list item was supplied, its Name is shown; otherwise the raw stored Value is
            // shown.
            if (dataListItem != null)
            {
                activityItem.Description = dataListItem.Name;
            }
            else
            {
                activityItem.Description = PayLoad.Value;
            }

            // The null-conditional means a missing DeviationTypeField leaves the title ending
            // right after the colon instead of throwing.
            activityItem.Title = "updated deviation custom field: " + PayLoad.DeviationTypeField?.Label;

            activityItem.ActivityId = PayLoad.DeviationId;


            return activityItem;
        }
    }

}
