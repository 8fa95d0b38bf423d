/*
 * Wraps a BoardTask taken out of the archive. GetActivity sets a fixed title and the task Id as
 * ActivityId, leaving Description as the base entry sets it.
 */
using PelneNo.Model.Tasks;

namespace PelneNo.Model.SystemEvents
{
    public class TaskMovedFromArchive : DigiEvent<BoardTask>
    {
        public TaskMovedFromArchive(BoardTask task) : base("BoardTask", task)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"moved task from archive";
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
