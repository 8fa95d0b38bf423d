/*
 * Holds the board, optional board date, column and row category and time zone offset used to place
 * a task.
 */
using System;

namespace PelneNo.Model.Tasks
{
    public class ActionToTask
    {
        public int Id { get; set; }
        public int BoardId { get; set; }
        public Nullable<DateTime> BoardDate { get; set; }
        public int ColumnCategoryId { get; set; }
        public int RowCategoryId { get; set; }
        public int TimeZoneOffset { get; set; }
    }
}
