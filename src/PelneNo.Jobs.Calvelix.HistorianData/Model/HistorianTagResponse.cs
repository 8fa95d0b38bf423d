using System.Collections.Generic;

namespace PelneNo.Jobs.Calvelix.HistorianData.Model;

/// <summary>
/// The answer to a list of HistorianTagRequest: the points of the requested tags
/// </summary>
public class HistorianTagResponse
{
    /// <summary>
    /// Starts as an empty list, so a new response holds no points rather than null.
    /// </summary>
    public List<HistorianTagDataItem> Data { get; set; } = new();
}
