/*
 * Input for creating a smart action list board: its smart table columns, the tasks that serve as
 * rows, and SmartActionListCell entries.
 */
using PelneNo.Model.SmartActionList;
using PelneNo.Model.SmartTable;
using System.Collections.Generic;

namespace PelneNo.Model.BoardData
{
    public class CreateSmartActionListModel
    {

        /// <summary>
        /// Every list starts empty, so only Board can be null after construction.
        /// </summary>
        public CreateSmartActionListModel()
        {
            Columns = new List<SmartTableColumn>();
            Rows = new List<BoardTask>();
            Cells = new List<SmartActionListCell>();
        }

        public Board Board { get; set; }

        public List<SmartTableColumn> Columns { get; set; }

        public List<BoardTask> Rows { get; set; }

        public List<SmartActionListCell> Cells { get; set; }

    }
}
