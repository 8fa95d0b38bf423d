/*
 * Category entity with a title, a description, two flags (Teknisk, IkkeGyldig) and a
 * RegistreringLokasjon string.
 */
namespace Quavibex.PDS.Domain
{
	public class DriftstansHovedkategori : BaseEntityWithRegularId
	{
		public string Tittel { get; set; }
		public string Beskrivelse { get; set; }
		public bool Teknisk { get; set; }
		public bool IkkeGyldig { get; set; }
		public string RegistreringLokasjon { get; set; }
	}
}
