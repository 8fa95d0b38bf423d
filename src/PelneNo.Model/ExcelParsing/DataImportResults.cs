/*
 * Sorts imported data values into lists of new, changed and deleted values.
 */
using PelneNo.Model.KPI;
using System.Collections.Generic;

namespace PelneNo.Model.ExcelParsing
{
    public class DataImportResults
    {
        /// <summary>
        /// The lists start empty, so callers such as ValidateResult can add to them without null
        /// checks.
        /// </summary>
        public DataImportResults()
        {
            NewValues = new List<DataValue>();
            ChangedValues = new List<DataValue>();
            DeletedValues = new List<DataValue>();
        }

        public List<DataValue> NewValues { get; set; }

        public List<DataValue> ChangedValues { get; set; }

        public List<DataValue> DeletedValues { get; set; }
    }
}
