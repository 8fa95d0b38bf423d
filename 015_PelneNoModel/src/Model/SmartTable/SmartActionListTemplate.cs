using System.Collections.Generic;

namespace PelneNo.Model.SmartTable
{
    public class SmartActionListTemplate
    {
        public Board Board { get; set; }

        public List<SmartActionListTaskTemplate> Tasks { get; set; }

        public List<SmartTableTemplateColumn> Columns { get; set; }

        public List<SmartTableTemplateCell> Cells { get; set; }
    }
}
