/*
 * Task entry in a template, with a title and an integer sort order.
 */
namespace PelneNo.Model.SmartTable
{
    public class SmartActionListTaskTemplate
    {
        public string Title { get; set; }

        public int SortOrder { get; set; }
    }
}
