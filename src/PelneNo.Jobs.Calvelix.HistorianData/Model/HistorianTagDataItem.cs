namespace PelneNo.Jobs.Calvelix.HistorianData.Model;

/// <summary>
/// One stored point of a tag, as the historian answers it
/// </summary>
public class HistorianTagDataItem
{
    /// <summary>
    /// Raw value. It is rounded only if the job config sets NumberOfDecimals.
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// Local Date time format
    /// </summary>
    public string TimeStamp { get; set; } = string.Empty;
}
