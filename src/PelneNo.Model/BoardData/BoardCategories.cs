/*
 * Holds a board's categories split into two lists, column categories and row categories.
 */
using System.Collections.Generic;

namespace PelneNo.Model.BoardData
{
    public class BoardCategories
    {
        public IList<BoardCategory> Columns { get; set; }

        public IList<BoardCategory> Rows { get; set; }
    }
}
