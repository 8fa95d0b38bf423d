/*
 * Plain settable containers for one analysis report, with no behaviour of their own: two Driftsdgn
 * records, Yesterday and Today, plus lists of TonnForDogn, DognProve and StikkProve rows. Every
 * measured value is a nullable double, so a missing reading stays null rather than becoming zero.
 */
using System;
using System.Collections.Generic;
using Quavibex.PDS.Domain;

namespace PelneNo.Jobs.Quavibex.AnalysisReport;

public class AnalysisReportData
{
    /// <summary>
    /// These properties have no initializer, so this and each list stay null until a caller assigns
    /// them.
    /// </summary>
    public Driftsdgn Yesterday { get; set; }
    public Driftsdgn Today { get; set; }
    public IList<TonnForDogn> Tonn { get; set; }
    /// <summary>
    /// DognProver and NattProver share the DognProve type, so both lists carry the same columns.
    /// </summary>
    public IList<DognProve> DognProver { get; set; }
    public IList<DognProve> NattProver { get; set; }
    public IList<StikkProve> StikkProver { get; set; }
}

public class StikkProve
{
    public string? PrKode { get; set; }
    public string? Bruksnavn { get; set; }
    public DateTime? Tidspunkt { get; set; }
    public double? TiO2 { get; set; }
    public double? P2O5 { get; set; }
    public double? S { get; set; }
    public double? Cr2O3 { get; set; }
    public double? Fe { get; set; }
    public double? SiO2 { get; set; }
    public double? CaO { get; set; }
    public double? MgO { get; set; }
    public double? Al2O3 { get; set; }
}

/// <summary>
/// DognProve has Magn, SpVekt, H2O and the two CUM values that StikkProve lacks, but it has no
/// Tidspunkt.
/// </summary>
public class DognProve
{
    public string? PrKode { get; set; }
    public string? Bruksnavn { get; set; }
    public double? TiO2 { get; set; }
    public double? P2O5 { get; set; }
    public double? S { get; set; }
    public double? Cr2O3 { get; set; }
    public double? Fe { get; set; }
    public double? SiO2 { get; set; }
    public double? CaO { get; set; }
    public double? MgO { get; set; }
    public double? Al2O3 { get; set; }
    public double? Magn { get; set; }
    public double? SpVekt { get; set; }
    public double? H2O { get; set; }
    
    public double? CUM_0212 { get; set; }
    public double? CUM_0045 { get; set; }
}

public class TonnForDogn
{
    public string? Bruksnavn { get; set; }
    public string? PrKode { get; set; }
    public string? Forkortelse { get; set; }
    public double? Tonn { get; set; }
}
