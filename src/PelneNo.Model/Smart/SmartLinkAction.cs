/*
 * Actions a smart link can trigger on a task: complete it or assign it.
 */
namespace PelneNo.Model.Smart
{
    public enum SmartLinkAction
    {
        TaskComplete,
        TaskAssign
    }
}
