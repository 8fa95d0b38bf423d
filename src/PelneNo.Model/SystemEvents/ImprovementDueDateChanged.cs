/*
 * Logs a due-date change on an improvement suggestion, using the DueDateChanged payload declared
 * below.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementDueDateChanged : DigiEvent<DueDateChanged>
    {
        public ImprovementDueDateChanged(DueDateChanged payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            // Nullable ToString() gives an empty string for a missing date and the default
            // date-time text otherwise, so a first-time set reads "from:  to " plus the new value.
            activityItem.Title = "updated improvement suggestion from: " + PayLoad.OldDueDate.ToString() + " to " + PayLoad.NewDueDate.ToString();
            activityItem.ActivityId = PayLoad.SuggestionId;

            return activityItem;
        }
    }

    /// <summary>
    /// Holds the suggestion id and both optional dates; all three end up in the JSON payload.
    /// </summary>
    public class DueDateChanged
    {
        public int SuggestionId { get; set; }
        public DateTime? OldDueDate { get; set; }
        public DateTime? NewDueDate { get; set; }
    }
}
