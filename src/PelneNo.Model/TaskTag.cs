/*
 * Attaches one tag string to the board task with the given id.
 */
namespace PelneNo.Model
{
    public class TaskTag
    {
        public int BoardTaskId { get; set; }
        public string Tag { get; set; }
    }
}
