/*
 * Holds the per-location settings in a list that starts empty rather than null.
 */
using System.Collections.Generic;

namespace PelneNo.Connector.Common.JobConfig;

public class GalrevoDirectConfig
{
    public List<GalrevoDirectLocationConfig> Locations { get; set; } = new();
}
