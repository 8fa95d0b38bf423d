/*
 * Parses JSON into a job-part config, and falls back to a fresh T with its defaults when the text
 * is blank, not valid JSON, or the literal null.
 */
using System;

using Newtonsoft.Json;

namespace PelneNo.Connector.Common.JobConfig;

public static class JobPartConfigParser
{
    public static T TryParseConfig<T>(string config)
        where T : JobPartConfigBase, new()
    {
        if (!string.IsNullOrWhiteSpace(config))
        {
            try
            {
                var parsed = JsonConvert.DeserializeObject<T>(config);
                if (parsed != null)
                {
                    return parsed;
                }
            }
            catch (Exception)
            {
            }
        }

        return new T();
    }
}
