/*
 * Pairs a source task with its copy; the constructor only stores both references.
 */
namespace PelneNo.Model.Tasks
{
    public class CloneResult
    {
        public BoardTask Original { get; set; }
        public BoardTask Clone { get; set; }

        public CloneResult(BoardTask original, BoardTask clone)
        {
            Original = original;
            Clone = clone;
        }
    }
}
