/*
 * Holds the client id, mode and secret bound from the "ValdeTo" section.
 */
namespace PelneNo.Connector.Common.JobConfig;

public class ValdeToConfig
{
    public string ClientId { get; set; }
    public string Mode { get; set; }
    public string Secret { get; set; }
}
