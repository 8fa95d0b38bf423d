/*
 * Logs a change of ProjectNumber under action "ProjectNumberUpdated". The new number appears in
 * the title and the project id becomes ActivityId.
 */
using System;
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectNumberUpdated : DigiEvent<Project>
    {
        public ProjectNumberUpdated(Project payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "ProjectNumberUpdated";
            result.Title = "updated project number: " + PayLoad.ProjectNumber;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
