/*
 * A row or column category of a board: IsColumnCategory tells which, SortOrder places it, and an
 * optional responsible user is given by id, user name and display name.
 */
namespace PelneNo.Model
{
    public class BoardCategory
    {
        public int Id { get; set; }
        public int BoardId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsColumnCategory { get; set; }
        public int SortOrder { get; set; }
        public string WeekdayName { get; set; }
        public string CategoryStyle { get; set; }
        public string ResponsibleUserId { get; set; }
        public string ResponsibleUser { get; set; }
        public string ResponsibleDisplayName { get; set; }
    }
}
