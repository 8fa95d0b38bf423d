/*
 * Named entity with Rapporter and Brukere lists that stay null until assigned.
 */
using System.Collections.Generic;

namespace Quavibex.PDS.Domain;

public class Modul : BaseEntityWithRegularId{
	public string Navn { get; set; }
	public IList<Rapport> Rapporter { get; set; }
	public IList<Person> Brukere { get; set; }
}
