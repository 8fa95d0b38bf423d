/*
 * Pairs a task id with its description text.
 */
namespace PelneNo.Model.Tasks
{
    public class TaskDescription
    {
        public int TaskId { get; set; }
        public string Description { get; set; }
    }
}
