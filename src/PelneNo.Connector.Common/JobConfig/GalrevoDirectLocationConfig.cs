/*
 * Holds a location's authority, API URL and client credentials; Authority has a preset default,
 * and ApiUrl starts empty rather than null.
 */
namespace PelneNo.Connector.Common.JobConfig;

public class GalrevoDirectLocationConfig
{
    public string Location { get; set; }
    public string Authority { get; set; } = "https://login.example/";
    public string ApiUrl { get; set; } = "";
    public string ClientId { get; set; }
    public string ClientSecret { get; set; }

    public string Scope { get; set; }
}
