/*
 * Holds credentials and the API URL bound from the "GalrevoLandax" section by
 * GetGalrevoLandaxConfig.
 */
namespace PelneNo.Connector.Common.JobConfig;

public class GalrevoLandaxConfig
{
    public string ApiKey { get; set; }
    public string ApiSecret { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string ApiUrl { get; set; }
}
