/*
 * Models an A3 table on a board: its columns, its rows tied to A3 records, and cells keyed by
 * column id and A3 id, together with sort-order, template and settings types. The A3Table
 * constructor takes the cells that hang off the columns and hands each row the cells for its A3,
 * so rows and columns share the same cell objects. The template types describe a table without
 * ids.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.A3Table
{
    public class A3Table
    {
        /// <summary>
        /// Both the columns list and the row list must be non-null. A column whose Cells is null is
        /// skipped rather than failing, and a row with no matching cells gets an empty list.
        /// </summary>
        public A3Table(Board board, List<A3TableRow> a3s, List<A3TableColumn> columns)
        {
            Board = board;
            A3s = a3s;
            Columns = columns;

            // Flattens every column's cells into one list in column order so each row can filter
            // it by A3 id. For example, if column X holds cells for A3 5 and 7 and column Y holds
            // one for A3 5, the row with A3Id 5 gets X's cell then Y's, and the row with A3Id 7
            // gets one cell.
            var cells = columns.Where(c => c.Cells != null).SelectMany(c => c.Cells).ToList();
            foreach (var a3 in A3s)
            {
                // Matching uses the row's A3Id, not its Id, so two rows with the same A3Id receive
                // the same cells.
                a3.Cells = cells.Where(c => c.A3Id == a3.A3Id).ToList();
            }
        }

        public Board Board { get; set; }
        public List<A3TableColumn> Columns { get; set; }
        public List<A3TableRow> A3s { get; set; }
    }

    public class A3TableCell
    {
        public int Id { get; set; }

        public int A3TableColumnId { get; set; }

        public int A3Id { get; set; }

        public string Value { get; set; }
    }

    public class A3TableColumn
    {
        public int Id { get; set; }

        public int BoardId { get; set; }

        public string Name { get; set; }

        public string Settings { get; set; }

        public string ColumnType { get; set; }

        public int SortOrder { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Returns a new column for the same board with Id left at 0 and Cells null. IsDeleted is
        /// reset to false whatever the source held.
        /// </summary>
        public A3TableColumn Copy()
        {
            return new A3TableColumn
            {
                BoardId = BoardId,
                Name = Name,
                Settings = this.Settings,
                ColumnType = ColumnType,
                SortOrder = SortOrder,
                IsDeleted = false
            };
        }

        public List<A3TableCell> Cells { get; set; }
    }

    public class A3TableColumnSortOrder
    {
        public int A3TableColumnId { get; set; }

        public int SortOrder { get; set; }
    }

    public class A3TableRowSortOrder
    {
        public int A3TableRowId { get; set; }

        public int SortOrder { get; set; }
    }

    public class A3TableRow
    {
        public int Id { get; set; }

        public int BoardId { get; set; }

        public Board Board { get; set; }

        public int A3Id { get; set; }

        public A3.A3 A3 { get; set; }

        public int SortOrder { get; set; }

        /// <summary>
        /// NotMapped keeps this out of the database mapping, so Cells is only filled in memory, as
        /// the A3Table constructor does.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute]
        public List<A3TableCell> Cells { get; set; }
    }

    public class A3TableRowSortOrderList
    {
        public A3TableRowSortOrderList(int boardId, List<A3TableRowSortOrder> sortOrders)
        {
            BoardId = boardId;
            SortOrders = sortOrders;
        }

        public List<A3TableRowSortOrder> SortOrders { get; set; }

        public int BoardId { get; set; }
    }

    public class A3TableTemplate
    {
        public Board Board { get; set; }

        public List<A3TableTemplateRow> A3s { get; set; }

        public List<A3TableTemplateColumn> Columns { get; set; }

        public List<A3TableTemplateCell> Cells { get; set; }
    }

    public class A3TableTemplateRow
    {
        public string Name { get; set; }

        public int SortOrder { get; set; }
    }

    public class A3TableTemplateColumn
    {
        public string Name { get; set; }

        public string ColumnType { get; set; }

        public int SortOrder { get; set; }
    }

    /// <summary>
    /// Template rows and columns have no Id property, so a template cell carries ColumnIndex and
    /// RowIndex instead of ids.
    /// </summary>
    public class A3TableTemplateCell
    {
        public string Type { get; set; }

        public int ColumnIndex { get; set; }

        public int RowIndex { get; set; }

        public string ValueText { get; set; }

        public string Value { get; set; }
    }

    public class A3TableSortOrder
    {
        public A3TableSortOrder(int boardId, List<A3TableColumnSortOrder> sortOrders)
        {
            BoardId = boardId;
            SortOrders = sortOrders;
        }

        public List<A3TableColumnSortOrder> SortOrders { get; set; }

        public int BoardId { get; set; }
    }

    public class A3TableWidgetSettings
    {
        public string Title { get; set; }

        public int BoardId { get; set; }

        public bool ShowAddButton { get; set; }
    }

    public class A3TableSettings
    {
        public string Title { get; set; }

        public int BoardId { get; set; }
    }
}
