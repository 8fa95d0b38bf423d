/*
 * Holds the base URL bound from the "Historian" configuration section.
 */
namespace PelneNo.Connector.Common.JobConfig;

public class HistorianConfig
{
    public string BaseUrl { get; set; }
}
