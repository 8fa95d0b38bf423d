/*
 * Plain entity with a name, two further strings and an optional sort value.
 */
namespace Quavibex.PDS.Domain;

public class Fraksjon : BaseEntityWithRegularId{
	public string Navn { get; set; }
	public string CumFelt { get; set; }
	public string ProFelt { get; set; }
	public int? Sortering { get; set; }
}
