/*
 * Links a task id to an optional action date.
 */
using System;

namespace PelneNo.Model.Tasks
{
    public class TaskActionDate
    {
        public int TaskId { get; set; }
        public Nullable<DateTime> ActionDate { get; set; }
    }
}
