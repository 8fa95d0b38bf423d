/*
 * Reports an import's status, its status message, validation errors and the sorted results.
 */
using System.Collections.Generic;

namespace PelneNo.Model.ExcelParsing
{
    public class ExcelImportResult
    {
        public List<ExcelValidationMessage> ValidationErrors { get; set; } = new List<ExcelValidationMessage>();

        /// <summary>
        /// Status starts as the name of ExcelImportResultStatus.Ok, ValidationErrors starts empty
        /// and Results starts null.
        /// </summary>
        public ExcelImportResult()
        {
            Status = ExcelImportResultStatus.Ok.ToString();
        }

        public string Status { get; set; }

        public string StatusMessage { get; set; }

        public DataImportResults Results { get; set; }
    }
}
