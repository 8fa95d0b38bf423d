/*
 * Pairs a board's id with its name, as a light reference to a board.
 */
namespace PelneNo.Model.BoardData
{
    public class BoardName
    {
        public int BoardId { get; set; }
        public string Name { get; set; }
    }
}
