/*
 * Pairs a connector's Guid id with its error count.
 */
using System;


namespace PelneNo.Model.Monitoring
{
    public class ConnectorErrorStatus
    {
        public int ErrorCount { get; set; }
        public Guid ConnectorId { get; set; }
    }
}
