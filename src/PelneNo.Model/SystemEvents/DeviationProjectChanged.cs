/*
 * Logs a deviation's move to another project, keyed by DeviationId.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationProjectChanged : DigiEvent<DeviationProject>
    {
        public DeviationProjectChanged(DeviationProject payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationProjectChanged";
            // NewProject is appended in its string form. A null value leaves only the prefix,
            // because concatenation treats null as empty.
            activityItem.Title = "updated incident project: " + PayLoad.NewProject;
            activityItem.ActivityId = PayLoad.DeviationId;


            return activityItem;
        }
    }
}
