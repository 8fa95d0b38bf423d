using System.Runtime.CompilerServices;

namespace PelneNo.Jobs.Calvelix.HistorianData.Model;

/// <summary>
/// This will be send as a list to the API
/// </summary>
#pragma warning disable
public record HistorianTagRequest
{

    /// <summary>
    /// GetTagData
    /// </summary>
    public string Action { get; init; } = "GetTagDataRaw";

    /// <summary>
    /// SQL, OSI, OPC
    /// </summary>
    public string Source { get; init; } = string.Empty;

    public string Tag { get; init; } = string.Empty;

    public bool IsTagToUpper { get; init; } = true;

    /// <summary>
    /// Local Date time format
    /// </summary>
    public string StartTime { get; init; } = string.Empty;

    /// <summary>
    /// Local Date time format
    /// </summary>
    public string EndTime { get; init; } = string.Empty;

    /// <summary>
    /// Average, count, minimum, maximum or total
    /// </summary>
    public string Aggregate { get; init; } = string.Empty;

    /// <summary>
    /// Optional
    /// </summary>
	public string Interval { get; init; } = string.Empty;

    /// <summary>
    /// Replaces the generated copy constructor used by with expressions, so each property must be
    /// copied here; a property left out falls back to its initializer default in every copy.
    /// </summary>
    protected HistorianTagRequest(HistorianTagRequest original)
    {
        Action = original.Action;
        Source = original.Source;
        Tag = original.Tag ;
        IsTagToUpper = original.IsTagToUpper;
        StartTime = original.StartTime;
        EndTime = original.EndTime;
        Aggregate = original.Aggregate;
        Interval = original.Interval;
    }
}
