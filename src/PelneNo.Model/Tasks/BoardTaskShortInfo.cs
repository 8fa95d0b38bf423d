/*
 * Short task summary pairing board id and name with task text.
 */
namespace PelneNo.Model.Tasks
{
    public class BoardTaskShortInfo
    {
        public int BoardId { get; set; }
        public int? AssetId { get; set; }
        public string BoardName { get; set; }
        public string TaskText { get; set; }
    }
}
