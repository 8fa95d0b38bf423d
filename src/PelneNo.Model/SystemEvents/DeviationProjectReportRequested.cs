/*
 * Logs a request for a project's deviation PDF report under Activity "Project".
 */
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationProjectReportRequested : DigiEvent<int>
    {
        public DeviationProjectReportRequested(int payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationProjectReportRequested";
            activityItem.Title = "Request pdf report for project id: " + PayLoad.ToString();
            // The int payload is the project id itself. For 42, the title ends with "project id:
            // 42", ActivityId is 42 and the JSON payload is just 42.
            activityItem.ActivityId = PayLoad;


            return activityItem;
        }
    }
}
