/*
 * Gives a board id with the From and To bounds of a week.
 */
using System;

namespace PelneNo.Model.BoardData
{
    public class BoardWeek
    {
        public int BoardId { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }
}
