/*
 * Holds an optional status filter and a count that defaults to 100.
 */
using PelneNo.Model.Users;

namespace PelneNo.Model.Notifications
{
    public class NotificationQueryOptions
    {
        public int? Status { get; set; }

        public int Count { get; set; } = 100;
    }
}
