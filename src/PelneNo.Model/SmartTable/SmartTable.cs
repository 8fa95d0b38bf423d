/*
 * Holds a board with its rows and columns. The constructor stores the given lists as they are, so
 * later changes to them show through here.
 */
using System.Collections.Generic;

namespace PelneNo.Model.SmartTable
{
    public class SmartTable
    {
        public SmartTable(Board board, List<SmartTableRow> rows, List<SmartTableColumn> columns)
        {
            Board = board;
            Rows = rows;
            Columns = columns;
        }

        public Board Board { get; set; }

        public List<SmartTableColumn> Columns { get; set; }

        public List<SmartTableRow> Rows { get; set; }
    }
}
