/*
 * Wraps the cloned BoardTask. GetActivity sets a fixed title, uses the payload task's Title as
 * Description and its Id as ActivityId.
 */
namespace PelneNo.Model.SystemEvents
{
    public class TaskCloned : DigiEvent<BoardTask>
    {
        public TaskCloned(BoardTask payLoad) : base("BoardTask", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {

            var activity = base.GetActivity();

            activity.Title = $"created clone";
            activity.Description = PayLoad.Title;
            activity.ActivityId = PayLoad.Id;
            return activity;
        }

    }
}
