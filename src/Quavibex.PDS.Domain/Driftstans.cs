/*
 * Entity recording a dated entry with shift, text, hours, optional tonnes and a machine number,
 * tied to a required HovedKategoriId and an optional UnderkategoriId.
 */
using System;

namespace Quavibex.PDS.Domain
{
	public class Driftstans : BaseEntityWithRegularId
    {
        public DateTime Dato { get; set; }
        public string SkiftType { get; set; }
        public string Beskrivelse { get; set; }
        public double Timer { get; set; }
        public double? Tonn { get; set; }
        public int HovedKategoriId { get; set; }
        public string MaskinNr { get; set; }
        public int? UnderkategoriId { get; set; }

	}
}
