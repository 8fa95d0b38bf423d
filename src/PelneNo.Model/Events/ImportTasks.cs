/*
 * Bundles a list of board tasks with a board id and a week number.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Events
{
    public class ImportTasks
    {
        public int BoardId { get; set; }
        public int WeekNumber { get; set;  }
        public IList<BoardTask> Tasks { get; set; }
    }
}
