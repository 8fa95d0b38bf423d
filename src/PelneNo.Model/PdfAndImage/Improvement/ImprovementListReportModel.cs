/*
 * Prepares an improvement list for a printed report. Unlike the deviation model, it keeps all rows
 * unpaged in Rows. It labels each requested column through ImprovementListLabels and translates
 * statuses by string key and priorities by number. Call InitLanguage before rendering; otherwise
 * both translators return empty strings from their initially empty dictionaries.
 */
using System;
using System.Collections.Generic;
using PelneNo.Model.KPI.DataTable;
using PelneNo.Model.Improvement.Query;

namespace PelneNo.Model.PdfAndImage.Improvement
{
    public class ImprovementListReportModel
    {
        private int numberOfRowsPrPage = 22;

        private Dictionary<string, string> statusLabels = new Dictionary<string, string>();
        private Dictionary<int, string> priorityLabels = new Dictionary<int, string>();

        public List<ImprovementLisColumn> Columns { get; set; } = new List<ImprovementLisColumn>();

        public ImprovementListReportModel(TableParams tableParams , ImprovementTableValues values, string logoUrl, string customerName)
        {
            Rows = values.Values;
            LogoUrl = logoUrl;
            CustomerName = customerName;

            Dictionary<string, string> labels = ImprovementListLabels.ColumnsMapping;
            foreach (Column col in tableParams.Columns)
            {
                // A field missing from the mapping throws KeyNotFoundException and aborts
                // construction.
                Columns.Add(new ImprovementLisColumn { Field = col.Field, Label = labels[col.Field] });
            }
        }
        
        public void InitLanguage(Dictionary<string, string> sLabels, Dictionary<int, string> pLabels)
        {
            // Both dictionaries are replaced by reference and must not be null, because the
            // translators call ContainsKey on them.
            statusLabels = sLabels;
            priorityLabels = pLabels;
        }

        /// <summary>
        /// An unknown status yields an empty string. A null status throws ArgumentNullException
        /// from ContainsKey.
        /// </summary>
        public string TranslateStatus(string status)
        {
            if (statusLabels.ContainsKey(status))
            {
                return statusLabels[status];
            }
            return "";
        }

        public string TranslatePriority(int priority)
        {
            if (priorityLabels.ContainsKey(priority))
            {
                return priorityLabels[priority];
            }
            return "";
        }

        public IList<ImprovementTableValue> Rows { get; set; }
        public string LogoUrl { get; }
        public string CustomerName { get; }
        public string LanguageCode { get; set; }
        public string Locale { get; set; }
        
        public string BackendUrl { get; set; }

        /// <summary>
        /// This uses the same rule as the deviation list: a due date within one day from now and no
        /// implemented date.
        /// </summary>
        public bool IsOverdue(ImprovementTableValue value)
        {
            return value.DueDate != null && value.StatusImplementedDate == null && value.DueDate <= DateTime.Now.AddDays(1.0);
        }
    }

    public class ImprovementLisColumn
    {
        public string Field { get; set; }
        public string Label { get; set; }
    }

    public class ImprovementListReportPage
    {
        public List<ImprovementTableValue> Values { get; set; }
    }
}
