/*
 * Plain data holders for smart action list cells. A cell links a column id and a board task id to
 * a single string Value. The other classes are separate typed value shapes: text, number, target,
 * person and progress.
 */
namespace PelneNo.Model.SmartActionList
{
    public class SmartActionListCell
    {
        public int Id { get; set; }

        public int SmartTableColumnId { get; set; }

        public int BoardTaskId { get; set; }

        public string Value { get; set; }
    }

    public class SmartActionListTextCellValue
    {
        public string Background { get; set; }

        public string Color { get; set; }

        public string Text { get; set; }
    }

    public class SmartActionListNumberCellValue
    {
        public string Background { get; set; }

        public string Color { get; set; }

        /// <summary>
        /// Nullable, so an empty number cell is null rather than 0.
        /// </summary>
        public double? Number { get; set; }
    }

    public class SmartActionListTargetCellValue
    {
        public double? Value { get; set; }
    }

    public class SmartActionListPersonCellValue
    {
        public string UserId { get; set; }

        public string FullName { get; set; }
    }

    public class SmartActionListProgressCellValue
    {
        public string Label { get; set; }

        public string Color { get; set; }

        public double? Progress { get; set; }
    }
}
