/*
 * Plain entity with a required date, one comment string and nullable numbers, flags and four
 * MalmId slots; nothing here computes or checks one value from another.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quavibex.PDS.Domain;

public class Driftsdgn : BaseEntityWithRegularId{
	/// <summary>
	/// SQL Server smalldatetime keeps minutes only and covers 1900 to 2079, so seconds are rounded
	/// and dates outside that range fail on save.
	/// </summary>
	[Column(TypeName = "smalldatetime")]
	public DateTime Dato { get; set; }
	public string DriftsKommentar { get; set; }
	public double? PaagangTimer { get; set; }
	public bool? TonnJustert { get; set; }
	public double? VektmaterialeTimer { get; set; }
	public bool? GodkjenningLabTall { get; set; }
	public bool? GodkjenningGruve { get; set; }
	public bool? GodkjenningTonn { get; set; }
	public bool? GodkjenningFinknuser { get; set; }
	public int? F1MalmId { get; set; }
	public int? F2MalmId { get; set; }
	public int? F3MalmId { get; set; }
	public int? F4MalmId { get; set; }
	public double? Nedbor { get; set; }
	public double? TonnFaktor { get; set; }
	public double? EstGruveSkift { get; set; }
	public double? DriftEstGruveSkift { get; set; }
}
