/*
 * Holds the client data that RetrieveClientDataFromSessionIdAsync deserializes from the API
 * response, including a success flag.
 */
namespace GoApi.Client.Dtos
{
    public class ClientOnboardingDto
    {
        public bool Success { get; set; }
        public string ClientKey { get; set; }
        public string ClientOrganizationNumber { get; set; }
        public string ClientName { get; set; }
        public string UserEmail { get; set; }
    }
}
