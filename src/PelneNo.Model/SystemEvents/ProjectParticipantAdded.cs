/*
 * Logs a participant added to a project under action "ProjectParticipantAdded". ActivityId is the
 * project id, and the title does not say which user was added.
 */
using System;
using PelneNo.Model;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectParticipantAdded : DigiEvent<ProjectUserInfo>
    {
        public ProjectParticipantAdded(ProjectUserInfo payLoad) : base("ProjectUserInfo", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "ProjectParticipantAdded";
            result.Title = "added project participant" ;
            result.ActivityId = PayLoad.ProjectId;
            return result;
        }

    }
}
