/*
 * Logs a project end date change by appending EndDate to the title through default string
 * conversion. The project id becomes ActivityId.
 */
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectEndDateUpdated : DigiEvent<Project>
    {
        public ProjectEndDateUpdated(Project payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "updated project end date: " + PayLoad.EndDate;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
