/*
 * Logs a participant removed from a project under action "ProjectParticipantRemoved". ActivityId
 * is the project id, and the removed user is not named in the title.
 */
using System;
using PelneNo.Model;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectParticipantRemoved : DigiEvent<ProjectUserInfo>
    {
        public ProjectParticipantRemoved(ProjectUserInfo payLoad) : base("ProjectUserInfo", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "ProjectParticipantRemoved";
            result.Title = "removed project participant" ;
            result.ActivityId = PayLoad.ProjectId;
            return result;
        }

    }
}
