/*
 * Logs a project start date change, appending StartDate to the title as its default text. The
 * project id becomes ActivityId.
 */
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectStartDateUpdated : DigiEvent<Project>
    {
        public ProjectStartDateUpdated(Project payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "updated project start date: " + PayLoad.StartDate;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
