/*
 * Reads and saves the client and lists its contacts, using the base Get and Post helpers. Get and
 * Save pass no path, while GetContacts uses "getContacts".
 */
using System;
using GoApi.Core;
using GoApi.Core.Global;
using Settings = GoApi.Core.Global.Settings;

namespace GoApi.Client
{
	public class ClientService : DataObjectBasicService<Client>
    {
		[Obsolete("Please use a constructor specifying the endpoint")]
		public ClientService(IAuthorization authorization, Uri baseUri) : base(authorization, baseUri)
		{ }

		public ClientService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.ClientApi))
		{ }

		public Client Get()
        {
            return Get<Client>(null);
        }

        public Client Save(Client client)
        {
            // A client with no Id is rejected with ApiException before any request, so the object
            // to save is expected to come from Get. A null client throws a NullReferenceException
            // here.
            if (!client.Id.HasValue)
            {
                throw new ApiException("You must Get a client before it can be saved.");
            }
            return Post<Client>(null, client);
        }

        public ClientContact[] GetContacts()
        {
            return Get<ClientContact[]>("getContacts");
        }
    }
}
