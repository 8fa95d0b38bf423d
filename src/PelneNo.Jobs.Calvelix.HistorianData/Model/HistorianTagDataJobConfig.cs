namespace PelneNo.Jobs.Calvelix.HistorianData.Model;

/// <summary>
/// JobPart.Config of a HistorianTagDataJobPart
/// </summary>
public class HistorianTagDataJobConfig
{
    /// <summary>
    /// Data source whose values inside the read window are replaced.
    /// </summary>
    public int DataSourceId { get; set; }

    /// <summary>
    /// SQL, OSI, OPC
    /// </summary>
    public string Source { get; set; } = string.Empty;

    /// <summary>
    /// Tag name, sent unchanged in HistorianTagRequest.
    /// </summary>
    public string Tag { get; set; } = string.Empty;

    /// <summary>
    /// Days back from now to read and replace
    /// </summary>
    public int UpdatePolicyInterval { get; set; }

    /// <summary>
    /// 0 keeps the value as it is
    /// </summary>
    public int NumberOfDecimals { get; set; }

    /// <summary>
    /// Time zone of the historian's local time stamps, e.g. Europe/Oslo
    /// </summary>
    public string TimeZone { get; set; }
}
