/*
 * Logs an estimated start date change, appending EstimatedStartDate to the title as its default
 * text. The project id becomes ActivityId.
 */
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectEstimatedStartDateUpdated : DigiEvent<Project>
    {
        public ProjectEstimatedStartDateUpdated(Project payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "updated project estimated start date: " + PayLoad.EstimatedStartDate;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
