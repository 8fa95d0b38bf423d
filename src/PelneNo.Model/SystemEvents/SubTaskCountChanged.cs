/*
 * Wraps a SubTaskCountResult in a DigiEvent tagged "BoardTask". GetActivity sets a fixed title and
 * uses the payload's TaskId as ActivityId; no counts are copied into the entry.
 */
using PelneNo.Model.BoardData;
using PelneNo.Model.Tasks;

namespace PelneNo.Model.SystemEvents
{
    public class SubTaskCountChanged : DigiEvent<SubTaskCountResult>
    {
        public SubTaskCountChanged(SubTaskCountResult payLoad) : base("BoardTask", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {

            var activity = base.GetActivity();

            activity.Title = $"Subtask count changed";
            activity.ActivityId = PayLoad.TaskId;
            return activity;
        }
    }
}
