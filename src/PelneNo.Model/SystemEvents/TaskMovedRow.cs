/*
 * Wraps an UpdateRowPosition in a DigiEvent tagged "BoardTask". GetActivity sets a fixed title and
 * uses the payload's TaskId as ActivityId; the new row is not written to the entry.
 */
using PelneNo.Model.BoardData;
using PelneNo.Model.Tasks;

namespace PelneNo.Model.SystemEvents
{
    public class TaskMovedRow : DigiEvent<UpdateRowPosition>
    {
        public TaskMovedRow(UpdateRowPosition row) : base("BoardTask", row)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();

            activity.Title = $"Task moved row";
            activity.ActivityId = PayLoad.TaskId;
            return activity;
        }
    }
}
