/*
 * Entity with a nullable date and a nullable integer count, either of which may be left unset.
 */
using System;

namespace Quavibex.PDS.Domain
{
	public class Analysetelling : BaseEntityWithRegularId
	{
		public DateTime? Dato { get; set; }
		public int? Antall { get; set; }
	}
}
