/*
 * Bundles a board with task, column and cell templates. Unlike SmartActionList it has no
 * constructor, so all four stay null until set.
 */
using System.Collections.Generic;

namespace PelneNo.Model.SmartTable
{
    public class SmartActionListTemplate
    {
        public Board Board { get; set; }

        public List<SmartActionListTaskTemplate> Tasks { get; set; }

        public List<SmartTableColumnTemplate> Columns { get; set; }

        public List<PelneNo.Model.SmartActionList.SmartActionListCellTemplate> Cells { get; set; }
    }
}
