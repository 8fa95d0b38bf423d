/*
 * Widget settings for a board; they hold only the board's id.
 */
namespace PelneNo.Model.BoardData
{
    public class BoardWidgetSettings
    {
        public int BoardId { get; set; }
    }
}
