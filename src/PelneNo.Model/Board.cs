/*
 * A customer's board, optionally tied to an asset, with its type and its Settings kept as a
 * string.
 */
namespace PelneNo.Model
{
    public class Board
    {
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public int? AssetId { get; set; }
        public string BoardType { get; set; }
        public string Settings { get; set; }
    }
}
