/*
 * Entity pairing a Type and an interval number with a day count, plus report and explanation
 * texts.
 */
namespace Quavibex.PDS.Data.Services
{
	public class OppbevaringsIntervall : Quavibex.PDS.Domain.BaseEntityWithRegularId
	{
		public string Type { get; set; }
		public int IntervallNummer { get; set; }
		public int Dager { get; set; }
		public string RapportTekst { get; set; }
		public string Forklaring { get; set; }
	}
}
