using System.Collections.Generic;

namespace PelneNo.Model.Tasks
{
    /// <summary>
    /// Pairs a source task with the tasks repeated from it; the constructor only stores both.
    /// </summary>
    public class RepeatResult
    {
        public BoardTask Original { get; set; }
        public IList<BoardTask> RepeatedTasks { get; set; }

        public RepeatResult(BoardTask original, IList<BoardTask> repeatedTasks)
        {
            Original = original;
            RepeatedTasks = repeatedTasks;
        }
    }
}
