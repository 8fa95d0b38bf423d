/*
 * Id and name pair; the only constructor requires both.
 */
namespace Quavibex.PDS.Domain;

public class RapportType{
	public RapportType(int id, string name){
		Id = id;
		Navn = name;
	}
	
	public int Id { get; set; }
	public string Navn { get; set; }
}
