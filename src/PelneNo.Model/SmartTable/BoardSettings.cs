/*
 * Settings holder for a board: title, board id and a weekly-board flag.
 */
namespace PelneNo.Model.SmartTable
{
    public class BoardSettings
    {
        public string Title { get; set; }
        public int BoardId { get; set; }
        public bool IsWeeklyBoard { get; set; }
    }
}
