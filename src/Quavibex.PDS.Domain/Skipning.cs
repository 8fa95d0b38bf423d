/*
 * Shipment record numbered by ReferanseNummer, with a link back to its Oppdrag, an optional
 * receiver, and many nullable measurement columns. Most measures appear as a main value with _1
 * and _2 variants, or with numbered variants for moisture. No code here averages or derives any
 * main value from its variants, so whatever fills them must keep them consistent. It has no base
 * entity class.
 */
using System;

namespace Quavibex.PDS.Domain;

public class Skipning{
	public int ReferanseNummer { get; set; }
	public string Navn { get; set; }
	public string Type { get; set; }	
	/// <summary>
	/// Back link to the Oppdrag whose Skipning property points here; both sides must be set to stay
	/// consistent.
	/// </summary>
	public Oppdrag Oppdrag { get; set; }	
	/// <summary>
	/// Holds both an id and a navigation to Mottaker, so changing one does not update the other.
	/// </summary>
	public int? MottakerId { get; set; }
	public Mottaker Mottaker {get;set;}
	public string Anmerkninger { get; set; }
	public double? H2OJfjord { get; set; }
	public DateTime? Dato { get; set; }
	public double? TorreTonn { get; set; }
	public int? MalmId { get; set; }
	public double? HClTiO2 { get; set; }
	public double? C { get; set; }
	public double? Magnetisk { get; set; }
	public double? SpVekt { get; set; }
	public double? Cum212 { get; set; }
	public double? Cum106 { get; set; }
	public double? Cum75 { get; set; }
	public double? Cum45 { get; set; }
	public double? H2O { get; set; }
	/// <summary>
	/// The _1 and _2 columns sit beside HClTiO2 and the other main values without any link enforced
	/// here.
	/// </summary>
	public double? HClTiO2_1 { get; set; }
	public double? HClTiO2_2 { get; set; }
	public double? C_1 { get; set; }
	public double? C_2 { get; set; }
	public double? Magnetisk_1 { get; set; }
	public double? Magnetisk_2 { get; set; }
	public double? SpVekt_1 { get; set; }
	public double? SpVekt_2 { get; set; }
	public double? Cum212_1 { get; set; }
	public double? Cum212_2 { get; set; }
	public double? Cum106_1 { get; set; }
	public double? Cum106_2 { get; set; }
	public double? Cum75_1 { get; set; }
	public double? Cum75_2 { get; set; }
	public double? Cum45_1 { get; set; }
	public double? Cum45_2 { get; set; }
	/// <summary>
	/// Four H2O variants, matching the four sets of H2OVektBrett, H2OVektFuktig and H2OVektTort
	/// below.
	/// </summary>
	public double? H2O_1 { get; set; }
	public double? H2O_2 { get; set; }
	public double? H2O_3 { get; set; }
	public double? H2O_4 { get; set; }
	public double? TiO2Kunde { get; set; }
	public double? SatmAvl { get; set; }
	public double? SatmAvl_1 { get; set; }
	public double? SatmAvl_2 { get; set; }
	public double? HClLost { get; set; }
	public double? HClLost_1 { get; set; }
	public double? HClLost_2 { get; set; }
	public double? H2OVektBrett1 { get; set; }
	public double? H2OVektFuktig1 { get; set; }
	public double? H2OVektTort1 { get; set; }
	public double? H2OVektBrett2 { get; set; }
	public double? H2OVektFuktig2 { get; set; }
	public double? H2OVektTort2 { get; set; }
	public double? H2OVektBrett3 { get; set; }
	public double? H2OVektFuktig3 { get; set; }
	public double? H2OVektTort3 { get; set; }
	public double? H2OVektBrett4 { get; set; }
	public double? H2OVektFuktig4 { get; set; }
	public double? H2OVektTort4 { get; set; }
	/// <summary>
	/// Lastenummer is a double, while PONummer and LeveranseNummer are strings.
	/// </summary>
	public double? Lastenummer { get; set; }
	public string PONummer { get; set; }
	public string LeveranseNummer { get; set; }
	/// <summary>
	/// RegDato is not nullable, so an unset value is DateTime.MinValue rather than null, unlike
	/// Dato above.
	/// </summary>
	public DateTime RegDato { get; set; }
	/// <summary>
	/// D_10, D_50 and D_90 follow the same pattern of main value plus _1 and _2 variants.
	/// </summary>
	public double? D_10_1 { get; set; }
	public double? D_50_1 { get; set; }
	public double? D_90_1 { get; set; }
	public double? D_10_2 { get; set; }
	public double? D_50_2 { get; set; }
	public double? D_90_2 { get; set; }
	public double? D_10 { get; set; }
	public double? D_50 { get; set; }
	public double? D_90 { get; set; }
}
