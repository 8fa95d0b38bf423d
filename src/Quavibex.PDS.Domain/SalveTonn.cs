/*
 * Record of a tonnage for one SalveNr and silo on an optional date, linked to a Salveblanding by
 * id and navigation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quavibex.PDS.Domain;

public class SalveTonn{

	/// <summary>
	/// SalveNr longer than six characters fails validation.
	/// </summary>
	[MaxLength(6)]
	public string SalveNr { get; set; }
	public double? Tonn { get; set; }
	public int SiloNr { get; set; }
	/// <summary>
	/// Stored as smalldatetime, so seconds are rounded and only years 1900 to 2079 fit.
	/// </summary>
	[Column(TypeName = "smalldatetime")]
	public DateTime? Dato { get; set; }
	public int SalveblandingId { get; set; }
	public Salveblanding Salveblanding { get; set; }
}
