/*
 * Pairs a task id with an integer priority status.
 */
namespace PelneNo.Model.Tasks
{
    public class TaskPriority
    {
        public int TaskId { get; set; }
        public int PriorityStatus { get; set; }
    }
}
