/*
 * Base settings for a job part: DryRun is on unless configured off, and Rules starts as an empty
 * list.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Connector.Common.JobConfig;

public class JobPartConfigBase
{
    public bool DryRun { get; init; } = true;
    public List<IntegrationRule> Rules { get; init; } = [];
}

public class IntegrationRule
{
    public IntegrationRules Rule { get; set; }
    public bool Enabled { get; set; }
}

public static class JobPartConfigExtensions
{
    /// <summary>
    /// Null or empty rules mean disabled; otherwise some entry must match the rule and be enabled.
    /// </summary>
    public static bool IsRuleEnabled(this JobPartConfigBase config, IntegrationRules rule)
    {
        if (config.Rules == null || config.Rules.Count == 0)
        {
            return false;
        }

        return config.Rules.Any(r => r.Rule == rule && r.Enabled);
    }
}
