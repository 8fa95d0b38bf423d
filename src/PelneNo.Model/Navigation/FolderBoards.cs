/*
 * Groups a folder's id, name and sort order with its boards, which are looked up in a supplied
 * board list.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Navigation
{
    public class FolderBoards
    {
        public FolderBoards()
        {
        }

        /// <summary>
        /// Boards follow the order of the folder's items. An item is skipped when its type is not
        /// exactly "board" or its id matches no board. A duplicated item adds its board twice.
        /// </summary>
        public FolderBoards(Folder folder, List<Board> boards)
        {
            this.Id = folder.Id;
            this.Name = folder.Name;
            this.SortOrder = folder.SortOrder;
            this.Boards = new List<Board>();

            foreach (FolderItem item in folder.FolderItems)
            {
                Board board = boards.FirstOrDefault(b => b.Id == item.ItemId && item.ItemType == "board");

                if (board != null)
                {
                    this.Boards.Add(board);
                }
            }
        }

        public int Id { get; set; }
        public string Name { get; set; }

        public int SortOrder { get; set; }

        public List<Board> Boards { get; set; }
    }
}
