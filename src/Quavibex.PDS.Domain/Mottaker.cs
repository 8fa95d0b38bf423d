/*
 * Plain entity with required MalmId and MalmIdAlias and optional GruppeId, KontoNr and
 * DagsrapportGruppeId.
 */
namespace Quavibex.PDS.Domain;

public class Mottaker : BaseEntityWithRegularId{
	public string Navn { get; set; }
	public string Rapportnavn { get; set; }
	public string KortNavn { get; set; }
	public int? GruppeId { get; set; }
	public int MalmId { get; set; }
	public int MalmIdAlias { get; set; }
	public int? KontoNr { get; set; }
	public int? DagsrapportGruppeId { get; set; }
}
