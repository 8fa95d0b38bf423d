/*
 * Logs a BoardTask added to a smart action list with action "New SmartActionList task". The task
 * title becomes the description and the task id becomes ActivityId.
 */
using System;
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class SmartActionListTaskCreated : DigiEvent<BoardTask>
    {
        public SmartActionListTaskCreated(BoardTask payLoad) : base("BoardTask", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "New SmartActionList task";
            result.Title = "added new task to SmartActionList";
            result.Description = PayLoad.Title;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
