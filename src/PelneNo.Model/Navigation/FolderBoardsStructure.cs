/*
 * Holds boards outside any folder alongside folders with their boards; the constructor stores both
 * lists as given.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Navigation
{
    public class FolderBoardsStructure
    {
        public FolderBoardsStructure(List<Board> boardsWithoutFolder, List<FolderBoards> folderWithBoards)
        {
            BoardsWithoutFolder = boardsWithoutFolder;
            FolderWithBoards = folderWithBoards;
        }

        public List<Board> BoardsWithoutFolder { get; set; }
        public List<FolderBoards> FolderWithBoards { get; set; }
    }
}
