/*
 * Logs a change to a cloned smart cell, naming its Type in the title. The SmartCloneCellValue's id
 * becomes ActivityId.
 */
using System;
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class SmartClonedCellChanged : DigiEvent<SmartCloneCellValue>
    {
        public SmartClonedCellChanged(SmartCloneCellValue payLoad) : base("SmartCloneCellValue", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "updated cloned smart cell of type "+ PayLoad.Type;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
