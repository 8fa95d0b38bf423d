/*
 * Maps deviation table column field names to translation label keys. The map is built once in the
 * static constructor and shared through ColumnsMapping.
 */
using System.Collections.Generic;
using PelneNo.Model.Deviations.Query;

namespace PelneNo.Model.PdfAndImage.Deviation
{
    public static class DeviationListLabels { 
        static private Dictionary<string, string> columnMapping;

        static DeviationListLabels(){
            columnMapping = new Dictionary<string, string>();
            columnMapping.Add("status", "COMMON_STATUS");
            columnMapping.Add("title", "COMMON_TITLE");
            columnMapping.Add("severity", "DEVIATION_SEVERITY");
            columnMapping.Add("deviationType", "COMMON_DEVIATION_TYPE");
            // The assetName field is labelled as the reporter.
            columnMapping.Add("assetName", "COMMON_REPORTED_BY");
            columnMapping.Add("followupAssetName", "DEVIATION_FOLLOW_UP_GROUP");
            columnMapping.Add("owner", "COMMON_RESPONSIBLE");
            columnMapping.Add("dueDate", "COMMON_DUE_DATE");
            columnMapping.Add("incidentDate", "DEVIATION_INCIDENT_DATE");
            columnMapping.Add("statusImplementedDate", "DEVIATION_RESOLVED");
            columnMapping.Add("lastModified", "COMMON_LAST_CHANGED");
            columnMapping.Add("id", "COMMON_ID");
        }

        /// <summary>
        /// The same dictionary instance is returned every time, so any change made through it is
        /// seen by all callers. Indexing it with a field that is not listed throws
        /// KeyNotFoundException.
        /// </summary>
        static public Dictionary<string, string> ColumnsMapping
        {
            get => columnMapping;
        }
    }
}
