namespace PelneNo.Model.BoardData
{
    /// <summary>
    /// IncludeTasks defaults to false, so tasks are left out unless it is set.
    /// </summary>
    public class CreateBoardTemplate
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IncludeTasks { get; set; }
    }
}
