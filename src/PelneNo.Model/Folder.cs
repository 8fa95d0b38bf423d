/*
 * A named folder with a sort order and an owning user id. FolderItems sits outside the database
 * region and holds FolderItem entries that point back to it by FolderId.
 */
using System.Collections.Generic;

namespace PelneNo.Model
{
    public class Folder
    {
        #region "Database variables"
        public int Id { get; set; }
        public string Name { get; set; }
        public int SortOrder { get; set; }
        public string UserId { get; set; }

        #endregion

        #region Non-database

        public List<FolderItem> FolderItems { get; set; }

        #endregion
    }
}
