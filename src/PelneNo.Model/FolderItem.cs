/*
 * One entry in a folder. FolderId names the folder, while ItemId is read together with the
 * ItemType string to identify the referenced item.
 */
namespace PelneNo.Model
{
    public class FolderItem
    {
        #region "Database variables"
        public int Id { get; set; }
        public string Name { get; set; }
        public int FolderId { get; set; }
        public int ItemId { get; set; }
        public string ItemType { get; set; }
        public int SortOrder { get; set; }
        #endregion
    }
}
