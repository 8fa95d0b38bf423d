/*
 * Settings of one produced-per-resource job part: the location, the datasource written and the
 * resource and sub-resource data lists, with optional shift settings and weekend skipping. Both
 * alternative-number lists start empty, so they are not null when the JSON omits them.
 */
namespace PelneNo.Jobs.Galrevo.Direct.JobParts;

public class ProducedPerResourceJobConfig
{
    public string Location { get; set; }
    public int DataSourceId { get; set; }
    public int ResourceListId { get; set; }
    public int SubResourceListId { get; set; }
    public ShiftConfig? ShiftConfig { get; set; }
    /// <summary>Number of days, back from today, that are read and replaced.</summary>
    public int UpdatePolicyInterval { get; set; }
    public bool SkipWeekend { get; set; }
    public bool UseShift { get; set; }
    public string TimeZone { get; set; }
    public List<AlternativeNumber> AlternativeNumbers { get; set; } = new List<AlternativeNumber>();
    public List<MachineAlternativeNumber> MachineAlternativeNumbers { get; set; } = new List<MachineAlternativeNumber>();
}
