/*
 * Analysis entity built on BaseAnalysis that adds only nullable double columns. A null value means
 * nothing was recorded.
 */
namespace Quavibex.PDS.Domain;

public class KjemiskAnalyse : BaseAnalysis{
	public double? H2O { get; set; }
	public double? Fett { get; set; }
	public double? SATMAVL { get; set; }
	public double? SPVekt { get; set; }
	public double? MAGNUPULV { get; set; }
	public double? MAGNPULV { get; set; }
	public double? GR_L { get; set; }
	public double? TiO2_HCl { get; set; }
	public double? TiO2_total { get; set; }
	public double? ProFast { get; set; }
	/// <summary>
	/// The _Innveid and _Utveid pairs are stored beside MAGNPULV and MAGNUPULV as separate values,
	/// and nothing here derives one from the others.
	/// </summary>
	public double? MAGNPULV_Innveid { get; set; }
	public double? MAGNPULV_Utveid { get; set; }
	public double? MAGNUPULV_Innveid { get; set; }
	public double? MAGNUPULV_Utveid { get; set; }
	public double? H2OVektFuktig { get; set; }
	public double? H2OVektTort { get; set; }
	public double? H2OVektBrett { get; set; }
	public double? GramGods { get; set; }
	public double? Liter { get; set; }
}
