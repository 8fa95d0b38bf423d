/*
 * The body that TasksApi.Create posts: a title and an optional due date.
 */
namespace PelneNo.Api.Model.V1.Tasks
{
    public class TaskBase
    {
        public string Title { get; set; }
        public DateTime? DueDate { get; set; }
    }
}
