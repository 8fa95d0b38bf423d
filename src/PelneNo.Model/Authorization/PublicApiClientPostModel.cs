/*
 * Carries the client id, client name and customer id for a public API client.
 */
using PelneNo.Model.Users;

namespace PelneNo.Model.Authorization
{
	public class PublicApiClientPostModel
	{
		public string ClientId { get; set; }
		public string ClientName { get; set; }
		public int CustomerId { get; set; }
	}
}
