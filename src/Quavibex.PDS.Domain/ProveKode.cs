/*
 * Plain record of descriptive strings for one code, with optional flags ErSiloKode, Vannprove,
 * PiKode and ProdTonn, an optional UtslippspunktId and an optional Utgaatt date. It derives from
 * no base entity.
 */
using System;

namespace Quavibex.PDS.Domain;

public class ProveKode{
	public string Kode { get; set; }
	public string Beskrivelse { get; set; }
	public string Sted { get; set; }
	public string Bruksnavn { get; set; }
	public string Punkt { get; set; }
	public string GammeltNavn { get; set; }
	public string DriftsProve { get; set; }
	public string Type { get; set; }
	public string Stasjon { get; set; }
	public bool? ErSiloKode { get; set; }
	public int? UtslippspunktId { get; set; }
	public bool? Vannprove { get; set; }
	public bool? PiKode { get; set; }
	public bool? ProdTonn { get; set; }
	public DateTime? Utgaatt { get; set; }
	public string Provested { get; set; }
}
