/*
 * Groups board tasks into four public lists; nothing here fills them or keeps them consistent.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Tasks
{
    public class BoardStatusTasks
    {
        public IList<BoardTask> All { get; set; }
        public IList<BoardTask> Completed { get; set; }
        public IList<BoardTask> Rejected { get; set; }
        public IList<BoardTask> Open { get; set; }
    }
}
