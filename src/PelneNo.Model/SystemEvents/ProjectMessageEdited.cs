/*
 * Logs an edited project message under action "ProjectMessageEdited", with a title built from the
 * message text through the Left extension with 200.
 */
using System;
using PelneNo.Model;
using PelneNo.Model.Extensions;
using PelneNo.Model.Messaging;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectMessageEdited : DigiEvent<Message>
    {
        public ProjectMessageEdited(Message payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "ProjectMessageEdited";
            result.Title = "Edited message to project: " + PayLoad.Text.Left(200);
            // Reading Value throws InvalidOperationException when the message has no ProjectId.
            result.ActivityId = PayLoad.ProjectId.Value;
            return result;
        }

    }
}
