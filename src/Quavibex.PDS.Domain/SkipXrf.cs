/*
 * Entity of nullable doubles, one per chemical symbol or formula column, tied to a sample by the
 * required ReferanseNummer and ProveNummer. A null value means nothing was recorded for that
 * column.
 */
namespace Quavibex.PDS.Domain;

public class SkipXrf : BaseEntityWithRegularId{
	public int ReferanseNummer { get; set; }
    public int ProveNummer { get; set; }
    public double? TiO2 { get; set; }
	public double? Fe { get; set; }
	public double? SiO2 { get; set; }
	public double? Al2O3 { get; set; }
	public double? MgO { get; set; }
	public double? CaO { get; set; }
	public double? MnO { get; set; }
	public double? V2O3 { get; set; }
	public double? Cr2O3 { get; set; }
	public double? P2O5 { get; set; }
	public double? S { get; set; }
	public double? Zn { get; set; }
	public double? Ni { get; set; }
	public double? Cu { get; set; }
	public double? Co { get; set; }
	public double? Nb { get; set; }
	/// <summary>
	/// These names use upper case, unlike the mixed-case ones above, so any mapping by name must
	/// use this exact spelling.
	/// </summary>
	public double? BA { get; set; }
	public double? CE { get; set; }
	public double? CL { get; set; }
	public double? TH { get; set; }
	public double? SR { get; set; }
	public double? Y { get; set; }
	public double? ZR { get; set; }
	public double? K2O { get; set; }
	public double? LA { get; set; }
	public double? PB { get; set; }
	public double? NA2O { get; set; }
}
