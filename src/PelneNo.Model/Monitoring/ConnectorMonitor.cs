/*
 * Extends the connector monitoring summary with the connector's jobs, which are read from
 * connector.Jobs when the object is built.
 */
using PelneNo.Model.Jobs;
using PelneNo.Model.KPI;
using System.Collections.Generic;

namespace PelneNo.Model.Monitoring
{
    public class ConnectorMonitor : ConnectorMonitorList
    {
        public ConnectorMonitor(Connector connector) : base(connector)
        {
            JobsSetup = connector.Jobs;
        }

        public List<Job> JobsSetup { get; set; }



    }
}
