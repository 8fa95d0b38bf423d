/*
 * Converts the cell to int and looks it up with BitStatusConverter.GetImportStatus, and the cell
 * becomes the status number alone. An unknown status returns the default, invalid result, so the
 * row is dropped.
 */
using System;
using PelneNo.Jobs.SqlDataImporter.JobParts.Processing.DaldevikBitmap;
using PelneNo.Model.Integration.Preprocessing;

namespace PelneNo.Jobs.SqlDataImporter.JobParts.Processing
{
    public class TappingValueProcessor : ColumnPreprocessor
    {
        public override ColumnPreprocessorType ProcessKey => ColumnPreprocessorType.tapping_value;

        public override ColumnPreprocessorResult Process(object value)
        {

            var result = new ColumnPreprocessorResult();
            var status = BitStatusConverter.GetImportStatus(Convert.ToInt32(value));
            if(status == null)
            {
                return result;
            }

            result.IsValid = true;

            result.Value = status.Number;
            return result;
        }
    }
}
