/*
 * Plain record whose Id is a string, with Kommentar and two optional sort values.
 */
namespace Quavibex.PDS.Domain;

public class ProveType{
	public string Id { get; set; }
	public string Kommentar { get; set; }
	public int? Sortering { get; set; }
	public int? SamleSortering { get; set; }
}
