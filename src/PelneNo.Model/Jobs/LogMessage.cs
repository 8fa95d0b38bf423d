/*
 * One log entry: timestamp, message, exception text and type, plus optional connector, job, job
 * part and run ids.
 */
using System;

namespace PelneNo.Model.Jobs
{
    public class LogMessage
    {
        public DateTime Timestamp { get; set; }
        public string Message { get; set; }
        public string Exception { get; set; }
        public Guid? ConnectorId { get; set; }
        public int? JobId { get; set; }
        public int? JobPartId { get; set; }
        public Guid? RunId { get; set; }
        public LogMessageType Type { get; set; }
    }
}
