/*
 * The request body that RetrieveClientDataFromSessionIdAsync serializes to JSON.
 */
using System;

namespace GoApi.Client.Dtos
{
    public class ClientOnboardingRequestDto
    {
        public Guid ApplicationKey { get; set; }
        public string SessionId { get; set; }
    }
}
