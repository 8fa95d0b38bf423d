/*
 * Internal client that reaches project team members directly at their own endpoint, with no parent
 * project; ProjectTeamMemberService uses it for its parentless Get calls.
 */
using System;
using GoApi.Core.Global;
using GoApi.Core;

namespace GoApi.Projects
{
    class DirectProjectTeamMemberService : Core.DataObjectCrudService<ProjectTeamMember>
    {
        [Obsolete("Please use a constructor specifying the endpoint")]
        internal DirectProjectTeamMemberService(IAuthorization authorization) : this(authorization, Settings.Mode)
        {
        }

        internal DirectProjectTeamMemberService(IAuthorization authorization, Settings.Host host) : base(authorization,
            host.GetEndPoint(Settings.EndPoints.ProjectTeamMemberApi))
        {
        }
    }
}
