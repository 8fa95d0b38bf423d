/*
 * Holds one postal address with city, zip code, address lines, country and an external code. Id
 * and LastChanged have internal setters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using GoApi.Core;

namespace GoApi.Common
{
	public class Address : DataObject
    {
		public string City { get; set; }
	    public string ZipCode { get; set; }
	    public string Address1 { get; set; }
	    public string Address2 { get; set; }
	    /// <summary>
	    /// Marked obsolete, so code that uses Address3 gets a compiler warning.
	    /// </summary>
	    [Obsolete("No longer in use")]
        public string Address3 { get; set; }
	    public string CountryCode { get; set; }
	    public System.DateTimeOffset LastChanged { get; internal set; }

		[Key]
		public long? Id { get; internal set; }

		public bool IsPrimary { get; set; }

		/// <summary>
		/// The id used in the client's organisational system
		/// </summary>
		public string ExternalCode { get; set; }
	}
}
