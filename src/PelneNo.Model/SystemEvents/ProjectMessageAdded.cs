/*
 * Logs a message posted to a project, building the title from the message text through the Left
 * extension with 200.
 */
using PelneNo.Model;
using PelneNo.Model.Extensions;
using PelneNo.Model.Messaging;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectMessageAdded : DigiEvent<Message>
    {
        public ProjectMessageAdded(Message payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "Sent message to project: " + PayLoad.Text.Left(200);
            // ProjectId.Value throws InvalidOperationException when the message has no project id.
            result.ActivityId = PayLoad.ProjectId.Value;
            return result;
        }

    }
}
