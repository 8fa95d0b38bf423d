/*
 * Compares the spreadsheet values in AllValues with existing data values and sorts them into new,
 * changed and deleted sets. ExportInfo and AllValues must both be set before ValidateResult runs.
 */
using PelneNo.Model.KPI;
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.ExcelParsing
{
    public class ExcelDataValuesModel
    {
        public ExcelDataExportInfo ExportInfo { get; set; }

        public List<ExcelImportDataValue> AllValues { get; set; }

        public DataImportResults ValidateResult(List<DataValue> values)
        {
            var dataImportResults = new DataImportResults();

            // An existing value is deleted when no AllValues entry carries its Id; for example,
            // existing ids 1, 2 and 3 checked against spreadsheet ids 1 and 3 delete 2.
            var deletedValues = values.Where(a => !AllValues.Any(b => a.Id == b.Id)).ToList();
            dataImportResults.DeletedValues = deletedValues;

            // Finds new and changed values
            foreach (var excelValue in AllValues)
            {
                // New value with no Id
                if (excelValue.Id == null || excelValue.Id == 0)
                {
                    // A row with a null or zero Id is new, so it gets the export's customer id
                    // before Map fills it.
                    var value = new DataValue { CustomerId = ExportInfo.CustomerId };
                    value.Map(excelValue);
                    dataImportResults.NewValues.Add(value);
                }
                else // values are changed
                {
                    var value = values.FirstOrDefault(v => v.Id == excelValue.Id);

                    // Unchanged rows, and ids with no matching existing value, go into no list at
                    // all. Map is called on the caller's own object rather than a copy.
                    if (value != null && value.IsDifferent(excelValue))
                    {
                        value.Map(excelValue);
                        dataImportResults.ChangedValues.Add(value);
                    }
                }
            }

            return dataImportResults;
        }
    }
}
