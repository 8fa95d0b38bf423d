/*
 * Pairs an action name with a count and the time it was last modified.
 */
using System;

namespace PelneNo.Model.ActivityLog
{
    public class ActivityCount
    {
        public string Action { get; set; }
        public int Count { get; set; }
        public DateTime LastModified { get; set; }
    }
}
