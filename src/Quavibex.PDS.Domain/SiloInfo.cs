/*
 * Plain silo entity. Its MalmId is a string, while Mottaker and IlmenittSpesifikasjon hold MalmId
 * as an int.
 */
namespace Quavibex.PDS.Domain;

public class SiloInfo : BaseEntityWithRegularId{
	public string Navn { get; set; }
	public string Beskrivelse { get; set; }
	public string MalmId { get; set; }
	public string PrKode { get; set; }
	public bool? Justeres { get; set; }
	public bool? Produksjon { get; set; }
	public bool? Salg { get; set; }
	public double? Kapasitet { get; set; }
}
