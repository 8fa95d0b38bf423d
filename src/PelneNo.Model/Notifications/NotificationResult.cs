/*
 * Holds notification counts for each action and their totals.
 */
using PelneNo.Model.Notifications;
using PelneNo.Model.Users;
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Notifications
{
    public class NotificationActionResult
    {
        public string Action { get; set; }

        public int? Total { get; set; }
        public int? MobileCount { get; set; }
        public int? EmailCount { get; set; }
    }

    public class NotificationTotalResult
    {
        /// <summary>
        /// Sums each count across the action results, treating null as zero: totals 3, null and 5
        /// give 8. An empty list gives zeros, and the list itself is kept.
        /// </summary>
        public NotificationTotalResult(List<NotificationActionResult> actionResults)
        {
            this.Total = actionResults.Sum(a => a.Total.GetValueOrDefault());
            this.MobileCount = actionResults.Sum(a => a.MobileCount.GetValueOrDefault());
            this.EmailCount = actionResults.Sum(a => a.EmailCount.GetValueOrDefault());
            this.ActionResults = actionResults;
        }

        public int? Total { get; set; }
        public int? MobileCount { get; set; }
        public int? EmailCount { get; set; }

        public List<NotificationActionResult> ActionResults { get; set; }
    }
}
