/*
 * Extends the post model with display data: customer name, allowed grant types and scopes,
 * generated secrets, token lifetime, and the created, updated and last-accessed times.
 */
using System;
using System.Collections.Generic;

namespace PelneNo.Model.Authorization
{
	public class PublicApiClientViewModel : PublicApiClientPostModel
	{
		public string CustomerName { get; set; }
		public ICollection<string> AllowedGrantTypes { get; set; }
		public ICollection<string> AllowedScopes { get; set; }
		public ICollection<PublicApiGeneratedSecretViewModel> Secrets { get; set; }
		public int AccessTokenLifetime { get; set; }
		public DateTime Created { get; set; }
		public DateTime? Updated { get; set; }
		public DateTime? LastAccessed { get; set; }

	}
}
