/*
 * Subcategory entity belonging to one DriftstansHovedkategori, held both as an id and as a
 * reference.
 */
namespace Quavibex.PDS.Domain
{
	public class DriftstansUnderkategori : BaseEntityWithRegularId
	{
		public string Tittel { get; set; }
		public string Beskrivelse { get; set; }
		public bool IkkeGyldig { get; set; }
		/// <summary>
		/// Keep this id and the DriftstansHovedkategori reference pointing at the same category.
		/// </summary>
		public int DriftstansHovedkategoriId { get; set; }

		public DriftstansHovedkategori DriftstansHovedkategori { get; set; }
	}
}
