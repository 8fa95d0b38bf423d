/*
 * Prepares a paged deviation list for a printed report. Rows are split into pages of 22, and each
 * requested column gets its translation key from DeviationListLabels. During rendering, the model
 * answers status translations and overdue checks. Status labels must be registered through AddLang
 * first, or TranslateStatus returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneNo.Model.KPI.DataTable;
using PelneNo.Model.Deviations.Query;

namespace PelneNo.Model.PdfAndImage.Deviation
{
    public class DeviationListReportModel
    {
        private int numberOfRowsPrPage = 22;
        public List<DeviationListReportPage> Pages { get; set; } = new List<DeviationListReportPage>();
        private Dictionary<int, string> statusLabels = new Dictionary<int, string>();

        public List<DeviationListColumn> Columns { get; set; } = new List<DeviationListColumn>();

        public DeviationListReportModel(TableParams tableParams , DeviationTableValues values, string logoUrl, string customerName)
        {
            // Ceiling division: 45 rows give (45 + 21) / 22 = 3 pages of 22, 22 and 1 rows, and no
            // rows give zero pages.
            int numberOfPages = (values.Values.Count + numberOfRowsPrPage - 1) / numberOfRowsPrPage;

            for (int i = 0; i < numberOfPages; i++)
            {
                List<DeviationTableValue> rowsInPage = values.Values.Skip(i * numberOfRowsPrPage).Take(numberOfRowsPrPage).ToList();
                Pages.Add(new DeviationListReportPage { Values = rowsInPage });
            }

            LogoUrl = logoUrl;
            CustomerName = customerName;
            
            Dictionary<string, string> labels = DeviationListLabels.ColumnsMapping;
            foreach (Column col in tableParams.Columns)
            {
                // A column field missing from the mapping throws KeyNotFoundException and aborts
                // construction.
                Columns.Add(new DeviationListColumn { Field = col.Field, Label = labels[col.Field] });
            }
        }
        
        public string LogoUrl { get; }
        public string CustomerName { get; }
        public string LanguageCode { get; set; }
        
        public string BackendUrl { get; set; }

        public void AddLang(int number, string label)
        {
            // Adding the same status number twice throws ArgumentException.
            statusLabels.Add(number, label);
        }

        public string TranslateStatus(int status)
        {
            if (statusLabels.ContainsKey(status))
            {
                return statusLabels[status];
            }
            return "";
        }

        /// <summary>
        /// An item is overdue when it has a due date, no resolved date, and a due date no later
        /// than one day from now, so items due tomorrow already count.
        /// </summary>
        public bool IsOverdue(DeviationTableValue value)
        {
            return value.DueDate != null && value.StatusImplementedDate == null && value.DueDate <= DateTime.Now.AddDays(1.0);
        }
    }

    public class DeviationListReportPage
    {
        public List<DeviationTableValue> Values { get; set; }
    }

    public class DeviationListColumn
    {
        public string Field { get; set; }
        public string Label { get; set; }
    }
}
