/*
 * Wraps the NormeTix client. The constructor only stores settings, Connect creates the client, and
 * the three getters read employees, projects and time transactions into lists. Connect must be
 * awaited before any getter, because api stays null until then.
 */
using GoApi;
using GoApi.Core;
using GoApi.Core.Global;
using GoApi.Party;
using GoApi.Projects;
using GoApi.Reporting.TimeTransactions;

namespace PelneNo.Jobs.Lanverex.NormeTix
{
    public class NormeTixService
    {
        private readonly AuthorizationSettings authorizationSettings;
        private Go api;
        /// <summary>
        /// A null or empty debugEndPointUrl selects production; otherwise a debug host at that URL
        /// is used. Each instance gets its own InMemoryTokenStore, so tokens are not shared between
        /// instances.
        /// </summary>
        public NormeTixService(string applicationKey, string clientKey, string debugEndPointUrl = null)
        {
            this.authorizationSettings = new AuthorizationSettings
            {
                ApplicationKey = applicationKey,
                ClientKey = clientKey,
                TokenStore = new InMemoryTokenStore(),
                EndPointHost = string.IsNullOrEmpty(debugEndPointUrl) ? Settings.EndPointMode.Production : new Settings.Host(Settings.EndPointMode.Debug, debugEndPointUrl)
            };

        }

        public async Task Connect()
        {
            this.api = await Go.CreateAsync(this.authorizationSettings);
        }

        public List<Employee> GetEmployees()
        {
            return api.Employee.Get().ToList();
        }

        public List<Project> GetProjects()
        {
            return api.Project.Get().ToList();
        }

        /// <summary>
        /// The from and to dates are passed to the client unchanged.
        /// </summary>
        public List<TimeTransaction> GetHours(DateTime from, DateTime to)
        {
            return api.Reporting.TimeTransactions.Get(from, to).ToList();
        }


    }
}
