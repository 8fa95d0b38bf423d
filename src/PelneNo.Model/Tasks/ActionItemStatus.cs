/*
 * Carries only one boolean flag for whether a task is an action item.
 */
namespace PelneNo.Model.Tasks
{
    public class ActionItemStatus
    {
        public bool IsActionItem { get; set; }
    }
}
