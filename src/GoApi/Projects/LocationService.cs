/*
 * Create, read, update and delete client for locations at the location API endpoint; the obsolete
 * constructor passes the global Settings.Mode to the host constructor.
 */
using System;
using GoApi.Core.Global;
using GoApi.Core;

namespace GoApi.Projects
{
    public class LocationService : Core.DataObjectCrudService<Location>
    {
        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public LocationService(IAuthorization authorization) : this(authorization, Settings.Mode)
        {
        }

        public LocationService(IAuthorization authorization, Settings.Host host) : base(authorization,
            host.GetEndPoint(Settings.EndPoints.LocationApi))
        {
        }
    }
}
