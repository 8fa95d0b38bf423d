/*
 * Internal client that reaches project activities directly at the project activity endpoint, with
 * no parent project; ProjectActivityService uses it for its parentless Get calls.
 */
using GoApi.Core.Global;
using GoApi.Core;
using System;

namespace GoApi.Projects
{
    class DirectProjectActivityService : Core.DataObjectCrudService<ProjectActivity>
    {
        [Obsolete("Please use a constructor specifying the endpoint mode")]
        internal DirectProjectActivityService(IAuthorization authorization) : this(authorization, Settings.Mode)
        {
        }

        internal DirectProjectActivityService(IAuthorization authorization, Settings.Host host) : base(authorization,
            host.GetEndPoint(Settings.EndPoints.ProjectActivityApi))
        {
        }
    }
}
