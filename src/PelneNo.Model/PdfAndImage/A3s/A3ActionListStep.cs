/*
 * Wraps an A3 step's board tasks for rendering, shifting each task's BoardDate by a timezone
 * offset given in minutes, then storing the list, the step and the language code.
 */
using System.Collections.Generic;
using PelneNo.Model.A3;

namespace PelneNo.Model.PdfAndImage.A3s
{
    public class A3ActionListStep : A3StepContent
    {
        public A3ActionListStep(List<BoardTask> tasks, A3StepWidget layout, A3Step step, Position position, double? timezoneOffset, string languageCode) : base(layout, step, position)
        {
            foreach (BoardTask boardTask in tasks)
            {
                // The offset is subtracted, so an offset of 120 turns 10:00 into 08:00. The tasks
                // are changed in place, so the caller's list sees the shifted dates too.
                if (boardTask.BoardDate.HasValue && timezoneOffset.HasValue) {
                    boardTask.BoardDate = boardTask.BoardDate.Value.AddMinutes(-1.0 * timezoneOffset.Value);
                }
            }
            Tasks = tasks;
            Step = step;
            LanguageCode = languageCode;
        }

        public List<BoardTask> Tasks { get; set; }
        public A3Step Step { get; set; }
        public string LanguageCode { get; }
    }
}
