/*
 * Converts the cell to int, looks it up with BitStatusConverter.GetImportStatus and replaces it
 * with the status number and text joined as "Number - Status". An unknown status leaves the result
 * invalid, so the row is dropped.
 */
using System;
using PelneNo.Jobs.SqlDataImporter.JobParts.Processing.DaldevikBitmap;
using PelneNo.Model.Integration.Preprocessing;

namespace PelneNo.Jobs.SqlDataImporter.JobParts.Processing
{
    public class TappingDataListProcessor : ColumnPreprocessor
    {
        public override ColumnPreprocessorType ProcessKey => ColumnPreprocessorType.tapping_datalist;

        public override ColumnPreprocessorResult Process(object value)
        {

            var result = new ColumnPreprocessorResult();
            var status = BitStatusConverter.GetImportStatus(Convert.ToInt32(value));
            if (status == null)
            {
                return result;
            }

            result.IsValid = true;

            result.Value = status.Number.ToString() + " - " + status.Status;
            return result;
        }
    }
}
