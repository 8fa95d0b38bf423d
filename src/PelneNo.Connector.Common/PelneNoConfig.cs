/*
 * Options bound from the "PelneNo" section. SetEnvironment sets TestMode true only for exactly
 * "Development", with case-sensitive matching, and replaces any bound value.
 */
using System.Collections.Generic;

using PelneNo.Model.Jobs;

namespace PelneNo.Connector.Common;

public class PelneNoConfig
{
    public void SetEnvironment(string environment)
    {
        TestMode = environment == "Development";
    }

    public string ConnectorId { get; set; }
    public string UserName { get; set; }
    public string PassWord { get; set; }
    public string ApiClientId { get; set; }
    public string ApiSecret { get; set; }
    public bool TestMode { get; set; }
    public bool DebugMode { get; set; }
    public List<Job> Jobs { get; set; }
    public string StorageConnectionString { get; set; }
}
