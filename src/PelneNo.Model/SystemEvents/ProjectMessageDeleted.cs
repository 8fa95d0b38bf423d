/*
 * Logs a deleted project message under action "ProjectMessageDeleted", with a title built from the
 * message text through the Left extension with 200.
 */
using System;
using PelneNo.Model;
using PelneNo.Model.Extensions;
using PelneNo.Model.Messaging;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectMessageDeleted : DigiEvent<Message>
    {
        public ProjectMessageDeleted(Message payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "ProjectMessageDeleted";
            result.Title = "Deleted message for project: " + PayLoad.Text.Left(200);
            // The message must carry a ProjectId; reading Value on a null one throws
            // InvalidOperationException.
            result.ActivityId = PayLoad.ProjectId.Value;
            return result;
        }

    }
}
