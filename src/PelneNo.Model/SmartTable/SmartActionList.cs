/*
 * Groups a board with its tasks and columns. The constructor only stores the three references it
 * is given, so the caller and this object share the same lists.
 */
using System.Collections.Generic;

namespace PelneNo.Model.SmartTable
{
    public class SmartActionList
    {
        public SmartActionList(Board board, List<BoardTask> tasks, List<SmartTableColumn> columns)
        {
            Board = board;
            Tasks = tasks;
            Columns = columns;
        }

        public Board Board { get; set; }

        public List<SmartTableColumn> Columns { get; set; }

        public List<BoardTask> Tasks { get; set; }
    }
}
