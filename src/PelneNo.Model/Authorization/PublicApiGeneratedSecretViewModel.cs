/*
 * Describes one generated client secret. Expired is false when no Expiration is set, and otherwise
 * true once Expiration is earlier than the current UTC time.
 */
using System;

namespace PelneNo.Model.Authorization
{
	public class PublicApiGeneratedSecretViewModel
	{
		public int Id { get; set; }
		public string ClientId { get; set; }
		public string Secret { get; set; }
		public DateTime? Expiration { get; set; }
		public bool Expired { get {
				if(Expiration == null)
				{
					return false;
				}
				return Expiration < DateTime.UtcNow;
			} }
		public string Type { get; set; }
		public DateTime Created { get; set; }
	}
}
