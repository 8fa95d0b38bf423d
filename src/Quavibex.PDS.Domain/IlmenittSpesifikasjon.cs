/*
 * Plain entity tied to a required MalmId, with two strings, optional Typisk, Min and Max values
 * and two optional integer codes.
 */
namespace Quavibex.PDS.Domain;

public class IlmenittSpesifikasjon : BaseEntityWithRegularId{
	public int MalmId { get; set; }
	public string Egenskap { get; set; }
	public string Krav { get; set; }
	public double? KravTall { get; set; }
	public double? Typisk { get; set; }
	public double? Min { get; set; }
	public double? Max { get; set; }
	public int? Styregrenser { get; set; }
	public int? HovedRapportKode { get; set; }

}
