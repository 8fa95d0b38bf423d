/*
 * Smart table cell keyed by row and column ids, with a string value.
 */
namespace PelneNo.Model.SmartTable
{
    public class SmartTableCell
    {
        public int Id { get; set; }

        public int SmartTableRowId { get; set; }

        public int SmartTableColumnId { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// Copies only Value. Id, SmartTableRowId and SmartTableColumnId stay 0, so the caller must
        /// set them before use.
        /// </summary>
        public SmartTableCell Copy()
        {
            return new SmartTableCell()
            {
                Value = Value
            };
        }
    }
}
