/*
 * Holds one column and one direction for sorting.
 */
using PelneNo.Model.Security;

namespace PelneNo.Model.KPI
{
    public class SortOrder
    {
        private string sourceColumn;
        public string SourceColumn { get { return sourceColumn;  }
            set
            {
                // A value that the check flags is ignored and the previous one kept. SourceColumn
                // starts null, while SortDirection starts empty.
                if (SqlInjection.CheckForSQLInjection(value)) return;
                sourceColumn = value;
            }
        }
        private string sortDirection = "";
        public string SortDirection { get { return sortDirection; }
            set
            {
                if (SqlInjection.CheckForSQLInjection(value)) return;
                sortDirection = value;
            }
        }
    }
}
