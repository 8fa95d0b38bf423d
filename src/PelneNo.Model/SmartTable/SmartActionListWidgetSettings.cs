/*
 * Widget settings: a title, a board id, and flags for showing an add button and an aggregate sum.
 */
namespace PelneNo.Model.SmartTable
{
    public class SmartActionListWidgetSettings
    {
        public string Title { get; set; }
        public int BoardId { get; set; }
        public bool ShowAddButton { get; set; }
        public bool ShowAggregateSum { get; set; }
    }
}
