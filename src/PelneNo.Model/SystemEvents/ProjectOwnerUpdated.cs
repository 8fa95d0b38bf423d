/*
 * Logs a change of project owner under action "ProjectOwnerUpdated". Owner is appended to the
 * title as its default text, and the project id becomes ActivityId.
 */
using System;
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectOwnerUpdated : DigiEvent<Project>
    {
        public ProjectOwnerUpdated(Project payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "ProjectOwnerUpdated";
            result.Title = "updated project owner: " + PayLoad.Owner;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
