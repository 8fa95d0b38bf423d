/*
 * Reads customers, users, a project contact person and product orders under /v0/System. Unlike the
 * other endpoint classes, it writes full paths instead of using BasePath and parses bodies with
 * Newtonsoft JsonConvert. On failure it throws an ApplicationException instead of calling
 * HandleError.
 */
using PelneNo.Api.Model.Clients;
using PelneNo.Model.Admin;
using PelneNo.Model.Users;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace PelneNo.Api.Client.Internal.V0
{
    public class SystemApi : ApiEndpointBase
    {
        public SystemApi(HttpClient client, ILogger logger) : base(client, logger, "/v0/System")
        {
        }

        public async Task<List<CreateCustomer>> GetAllCustomers()
         {
            // This path is written in lowercase "/v0/system", unlike the "/v0/System" used by the
            // other methods.
            var result = await Client.GetAsync("/v0/system/activecustomers");

            if (result.IsSuccessStatusCode)
            {
                // JsonConvert returns null for a body that is the JSON literal null, so callers
                // can get null even on success.
                return JsonConvert.DeserializeObject<List<CreateCustomer>>(await result.Content.ReadAsStringAsync());
            }
            // The message pairs the status enum name with the raw body. For example, a 404 with
            // body "missing" gives "NotFound - missing".
            throw new System.ApplicationException($"{result.StatusCode} - {await result.Content.ReadAsStringAsync()}");
        }

        public async Task<List<CreateCustomer>> GetPayingCustomers()
         {
            var result = await Client.GetAsync("/v0/System/payingcustomers");

            if (result.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<List<CreateCustomer>>(await result.Content.ReadAsStringAsync());
            }
            throw new System.ApplicationException($"{result.StatusCode} - {await result.Content.ReadAsStringAsync()}");
        }

        public async Task<List<UserAndNotifications>> GetUsersFromCustomer(int customerId)
        {
            var result = await Client.GetAsync($"/v0/System/usersfromcustomer/{customerId}");

            if (result.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<List<UserAndNotifications>>(await result.Content.ReadAsStringAsync());
            }
            throw new System.ApplicationException($"{result.StatusCode} - {await result.Content.ReadAsStringAsync()}");
        }

        /// <summary>
        /// Returns a single Person, or the same ApplicationException on a non-success status.
        /// </summary>
        public async Task<PelneNo.Model.Persons.Person> GetProjectContactPerson(int projectId)
        {
            var result = await Client.GetAsync($"/v0/System/projectcontactperson/{projectId}");

            if (result.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<PelneNo.Model.Persons.Person>(await result.Content.ReadAsStringAsync());
            }
            throw new System.ApplicationException($"{result.StatusCode} - {await result.Content.ReadAsStringAsync()}");
        }
        /// <summary>
        /// Uses the same pattern as the other methods here: the customer id goes in the path, and
        /// on success the body is parsed into a list of CustomerProductOrder.
        /// </summary>
        public async Task<List<PelneNo.Model.Order.CustomerProductOrder>> GetCustomerProductOrders(int customerId)
        {
            var result = await Client.GetAsync($"/v0/System/productorders/{customerId}");

            if (result.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<List<PelneNo.Model.Order.CustomerProductOrder>>(await result.Content.ReadAsStringAsync());
            }
            throw new System.ApplicationException($"{result.StatusCode} - {await result.Content.ReadAsStringAsync()}");
        }
    }
}
