/*
 * The board id, responsible user id and optional A3 id of a task.
 */
namespace PelneNo.Model
{
    public class TaskIdentity
    {
        public int BoardId { get; set; }
        public string ResponsibleUserId { get; set; }
        public int? A3Id { get; set; }
    }
}
