/*
 * Parses a job part's JSON config into ProducedPerResourceJobConfig and rejects it with an
 * ApplicationException when the location or a required id is missing. It also holds the classes
 * the config deserializes into: shift windows and the alternative-number selectors used later when
 * values are built.
 */
using Newtonsoft.Json;
using System;

namespace PelneNo.Jobs.Galrevo.Direct.JobParts;

public class ProducedJobPartConfig {

    /// <summary>
    /// Returns the config only if every check passes. Missing numeric fields deserialize to 0, so 0
    /// counts as absent. A JSON null literal gives a null result.
    /// </summary>
    public static ProducedPerResourceJobConfig? GetValidatedConfig(PelneNo.Model.Jobs.JobPart jobPart) {
        var result = JsonConvert.DeserializeObject<ProducedPerResourceJobConfig>(jobPart.Config);

        if (result == null) {
            throw new ApplicationException("Configuration was null");
        }

        if (string.IsNullOrWhiteSpace(result.Location)) {
            throw new ApplicationException("Missing Location Config, expected: moi, egs or ott");
        }
        
        if (result.DataSourceId == 0) {
            throw new ApplicationException("Missing DataSource Config");
        }
        
        if (result.ResourceListId == 0) {
            throw new ApplicationException("Missing ResourceListId Config");
        }
        
        if (result.SubResourceListId == 0) {
            throw new ApplicationException("Missing SubResourceListId Config");
        }
        
        // ShiftConfig is optional here, and its ShiftListId is checked only when it is present.
        if (result.ShiftConfig != null)
        {
            if (result.ShiftConfig.ShiftListId == 0) {
                throw new ApplicationException("Missing ShiftConfig.ShiftListId. Cannot be empty or 0");
            }
        }
            
        return result;
    }
}

public class ShiftConfig
{
    public int ShiftListId { get; init; }
    public List<Shift> Shifts { get; set; } = new List<Shift>();
}

public class Shift
{
    public string Identifier { get; set; } = "";
    public TimeSpan ShiftStart { get; set; } = new TimeSpan(0, 0,0);
    /// <summary>
    /// The defaults span a whole day, 00:00:00 to 23:59:59.
    /// </summary>
    public TimeSpan ShiftEnd { get; set; } = new TimeSpan(23, 59, 59);
    /// <summary>
    /// When true, the job part splits the shift in two: one part runs from ShiftStart to midnight
    /// on the date, and the other from midnight to ShiftEnd on the next date.
    /// </summary>
    public bool ShiftEndsOnNextDay { get; set; } = false;
}

public class AlternativeNumber
{
    public string? Resource { get; set; }
    public string? SubResource { get; set; }
}

public class MachineAlternativeNumber
{
    public string? Machine { get; set; }
}
