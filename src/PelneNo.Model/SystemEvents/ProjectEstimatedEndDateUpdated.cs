/*
 * Logs an estimated end date change, appending EstimatedEndDate to the title as its default text.
 * The project id becomes ActivityId.
 */
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectEstimatedEndDateUpdated : DigiEvent<Project>
    {
        public ProjectEstimatedEndDateUpdated(Project payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "updated project estimated end date: " + PayLoad.EstimatedEndDate;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
