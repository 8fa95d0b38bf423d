/*
 * Plain entity holding an optional RegistreringsDato, a PrKode string, an optional Vekt and an
 * AnalyseType string.
 */
using System;

namespace Quavibex.PDS.Domain;

public class Provebrett : BaseEntityWithRegularId{
	public DateTime? RegistreringsDato { get; set; }
	public string PrKode { get; set; }
	public double? Vekt { get; set; }
	public string AnalyseType { get; set; }
}
