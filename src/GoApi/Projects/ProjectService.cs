/*
 * Create, read, update and delete client for projects. It also exposes team member and activity
 * sub-services that share the same authorization and host. Each sub-service is created lazily on
 * first access to TeamMember or Activity, and the same instance is reused after that.
 */
using System;
using GoApi.Core.Global;
using GoApi.Core;

namespace GoApi.Projects
{
    public class ProjectService : Core.DataObjectCrudService<Project>
    {
        private readonly Lazy<ProjectTeamMemberService<Project>> teamMemberService;
        private readonly Lazy<ProjectActivityService<Project>> projectActivityService;

        /// <summary>
        /// Forwards to the host constructor with Settings.Mode, so the sub-services are set up on
        /// this path too.
        /// </summary>
        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public ProjectService(IAuthorization authorization) : this(authorization, Settings.Mode)
        {
        }

        public ProjectService(IAuthorization authorization, Settings.Host host) : base(authorization,
            host.GetEndPoint(Settings.EndPoints.ProjectApi))
        {
            teamMemberService = new Lazy<ProjectTeamMemberService<Project>>(() =>
            {
                return new ProjectTeamMemberService<Project>(authorization, host);
            });
            projectActivityService = new Lazy<ProjectActivityService<Project>>(() =>
            {
                return new ProjectActivityService<Project>(authorization, host);
            });
        }

        public ProjectTeamMemberService<Project> TeamMember => teamMemberService.Value;
        public ProjectActivityService<Project> Activity => projectActivityService.Value;
    }
}
