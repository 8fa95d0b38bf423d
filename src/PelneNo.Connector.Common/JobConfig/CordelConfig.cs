/*
 * Holds the settings bound from the "Cordel" section; NumberOfDaysBackSync is 30 unless
 * configured.
 */
namespace PelneNo.Connector.Common.JobConfig;

public class CordelConfig
{
    public string BaseUrl { get; set; }
    public int NumberOfDaysBackSync { get; set; } = 30;
}
