/*
 * Row for the system event log; the action constructor stamps EventDate with the current UTC time,
 * while the parameterless one leaves it at DateTime.MinValue.
 */
using System;

namespace PelneNo.Model.SystemLogs
{
  public class SystemEventLog
  {
    public SystemEventLog(string action)
    {
      Event = action;
      EventDate = DateTime.UtcNow;
    }

    public SystemEventLog()
    {

    }

    public int Id { get; set; }
    public int CustomerId { get; set; }
    public string Event { get; set; }
    public DateTime EventDate { get; set; }
    public string PerformerUserId { get; set; }
    public string PayLoad { get; set; }
  }
}
