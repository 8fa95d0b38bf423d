/*
 * Creates, updates and deletes users under /v0/Users. Each call returns the User read from the
 * response body on success, or null after HandleError(response, true).
 */
using PelneNo.Api.Model.Clients;
using PelneNo.Api.Model.V1.Users;
using PelneNo.Api.Model.Extensions;
using Microsoft.Extensions.Logging;

namespace PelneNo.Api.Client.Internal
{
    public class UsersApi : ApiEndpointBase
    {
        public UsersApi(HttpClient client, ILogger logger) : base(client, logger, "/v0/Users")
        {
        }

        public async Task<User?> Create(User user)
        {
            var response = await Client.PostAsync(BasePath, user.AsJson());

            if (response.IsSuccessStatusCode)
                return await DeserializePayload<User>(response);
            await HandleError(response, true);
            return null;
        }

        public async Task<User?> Update(string userId, User user)
        {
            // The userId is concatenated into the path without escaping.
            var response = await Client.PutAsync(BasePath + "/" + userId, user.AsJson());

            if (response.IsSuccessStatusCode)
                return await DeserializePayload<User>(response);
            await HandleError(response, true);
            return null;
        }

        public async Task<User?> UpdateByUserName(string userName, User user)
        {
            // The user name goes into the query string, so it is escaped with EscapeDataString.
            // For example, "a b" is sent as "a%20b".
            var response = await Client.PutAsync(BasePath + "/UpdateByUserName?userName=" + Uri.EscapeDataString(userName), user.AsJson());

            if (response.IsSuccessStatusCode)
                return await DeserializePayload<User>(response);
            await HandleError(response, true);
            return null;
        }

        public async Task<User?> Delete(string userId)
        {
            var response = await Client.DeleteAsync(BasePath + "/" + userId);

            // Delete also reads a User from the response body on success.
            if (response.IsSuccessStatusCode)
                return await DeserializePayload<User>(response);
            await HandleError(response, true);
            return null;
        }
    }
}
