/*
 * Holds the keys, token store, culture, timeout and host that Authorization validates and reads;
 * defaults are en-US and five minutes.
 */
using System;
using System.Globalization;
using GoApi.Core.Global;

namespace GoApi.Core
{
	public class AuthorizationSettings
	{
		public AuthorizationSettings()
		{
			Culture = new CultureInfo("en-US");
			RequestTimeout = TimeSpan.FromMinutes(5);
		}

		public string ApplicationKey { get; set; }

		public string ClientKey { get; set; }

		public ITokenStore TokenStore { get; set; }

		public CultureInfo Culture { get; set; }

		public TimeSpan RequestTimeout { get; set; }

		public Settings.Host? EndPointHost { get; set; }

		/// <summary>
		/// Shallow copy: the clone shares the same TokenStore and CultureInfo instances.
		/// </summary>
		public AuthorizationSettings Clone()
		{
			return (AuthorizationSettings)MemberwiseClone();
		}
	}
}
