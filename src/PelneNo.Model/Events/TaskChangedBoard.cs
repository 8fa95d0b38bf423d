/*
 * Records a task id together with an optional source board id and an optional target board id.
 */
namespace PelneNo.Model.Events
{
    public class TaskChangedBoard
    {
        public int TaskId { get; set; }
        public int? FromBoardId { get; set; }
        public int? ToBoardId { get; set; }
    }
}
