/*
 * Describes a favourite board by id, type, name, star flag and optional asset, and decides whether
 * its type makes it a task board.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Favorites
{
    public class AssetSetting
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class FavoriteBoardSetting
    {
        private List<string> taskBoardTypes = new List<string> { "WEEKLY", "KANBAN", "YEARLY", "SMARTACTIONLIST" };

        public FavoriteBoardSetting()
        {
            // New settings start out starred.
            isStar = true;
        }

        public string id { get; set; }
        public string boardType { get; set; }
        public string name { get; set; }
        public bool isStar { get; set; }
        public AssetSetting asset { get; set; }

        public bool IsTaskBoard()
        {
            // A missing type counts as a task board. Otherwise case is ignored, so "kanban"
            // matches, and any type outside the four listed does not.
            if (boardType == null)
                return true;

            return taskBoardTypes.Contains(boardType.ToUpper());
        }

    }
}
