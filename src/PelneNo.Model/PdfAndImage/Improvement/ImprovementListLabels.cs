/*
 * Maps improvement table column field names to translation label keys. The map is filled once by
 * the static constructor and exposed as a shared dictionary, which ImprovementListReportModel
 * indexes directly for each requested column.
 */
using System.Collections.Generic;
using PelneNo.Model.Improvement.Query;

namespace PelneNo.Model.PdfAndImage.Improvement
{
    public static class ImprovementListLabels { 
        static private Dictionary<string, string> columnMapping;

        static ImprovementListLabels(){
            columnMapping = new Dictionary<string, string>();
            columnMapping.Add("status", "COMMON_STATUS");
            columnMapping.Add("title", "COMMON_TITLE");
            columnMapping.Add("priorityStatus", "IMPROVEMENT_PRIORITY");
            columnMapping.Add("category", "COMMON_CATEGORY");
            columnMapping.Add("assetName", "COMMON_ASSET");
            columnMapping.Add("projectName", "COMMON_PROJECT");
            columnMapping.Add("suggestedBy", "COMMON_SUGGESTED_BY");
            columnMapping.Add("responsibleUser", "COMMON_RESPONSIBLE");
            columnMapping.Add("dueDate", "COMMON_DUE_DATE");
            columnMapping.Add("cost", "COMMON_COST");
            columnMapping.Add("costHours", "COMMON_COST_HOURS");
            columnMapping.Add("benefit", "COMMON_BENEFIT");
            columnMapping.Add("benefitHours", "COMMON_BENEFIT_HOURS");
            columnMapping.Add("suggestionDate", "COMMON_SUGGESTED");
            // Completed improvements use a dashboard label key instead of a COMMON one.
            columnMapping.Add("statusImplementedDate", "DASHBOARD_COMPLETED");
            columnMapping.Add("lastModified", "COMMON_LAST_CHANGED");
            columnMapping.Add("id", "COMMON_ID");
        }

        /// <summary>
        /// The same instance is returned on every call, so a caller that adds or removes entries
        /// changes the mapping for every later report. Indexing it with an unlisted field throws
        /// KeyNotFoundException.
        /// </summary>
        static public Dictionary<string, string> ColumnsMapping
        {
            get => columnMapping;
        }
    }
}
