/*
 * Records who a task is now assigned to, who held it before, and who made the assignment.
 */
namespace PelneNo.Model.Tasks
{
    public class TaskAssignedUser
    {
        public int TaskId { get; set; }
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string UserDisplayName { get; set; }
        public string PreviousUserId { get; set; }
        public string PreviousUserName { get; set; }
        public string AssignedByUserId { get; set; }
        public string AssignedByName { get; set; }
    }
}
