/*
 * Entry entity shaped like Driftstans, but tied to a Lokasjon and a LokasjonMaskin instead of
 * MaskinNr, and with HovedKategoriId optional.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quavibex.PDS.Domain
{
	public class DriftstansLokasjon : BaseEntityWithRegularId
	{
		public DateTime Dato { get; set; }
		public string SkiftType { get; set; }
		public string Beskrivelse { get; set; }
		public double Timer { get; set; }
		public double? Tonn { get; set; }
		public int? HovedKategoriId { get; set; }
		public int? UnderkategoriId { get; set; }
		public string Lokasjon { get; set; }
		public string LokasjonMaskin { get; set; }

		/// <summary>
		/// NotMapped keeps both names out of the database mapping, so they are neither stored nor
		/// loaded and must be filled in by code.
		/// </summary>
		[NotMapped]
		public string LokasjonNavn { get; set; }
		[NotMapped]
		public string LokasjonMaskinNavn { get; set; }
	}
}
