/*
 * Returns all users from /v1/users as a list deserialized by the base class; a non-success status
 * throws through HandleError.
 */
using PelneNo.Api.Model.Clients;
using PelneNo.Api.Model.V1.Users;
using Microsoft.Extensions.Logging;

namespace PelneNo.Api.Client
{
    public class UsersApi : ApiEndpointBase
    {
        public UsersApi(HttpClient client, ILogger logger) : base(client, logger, "/v1/users")
        {
        }

        public Task<List<User>> GetAll()
        {
            return GetResponseAndHandleError<List<User>>(BasePath);
        }
    }
}
