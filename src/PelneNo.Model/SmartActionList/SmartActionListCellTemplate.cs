/*
 * Template form of a smart action list cell, keyed by column template and task template ids.
 */
namespace PelneNo.Model.SmartActionList
{
    public class SmartActionListCellTemplate
    {
        public int Id { get; set; }

        public int SmartTableColumnTemplateId { get; set; }

        public int BoardTaskTemplateId { get; set; }

        public string Value { get; set; }
    }
}
