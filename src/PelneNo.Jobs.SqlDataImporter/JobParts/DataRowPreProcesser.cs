/*
 * Rewrites the value cell and the extra-column cells of one DataRow in place, each through its
 * named preprocessor, so later mapping reads the transformed cells. Any rejected cell makes the
 * whole row invalid.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using PelneNo.Jobs.SqlDataImporter.JobParts.Processing;
using PelneNo.Model.Integration;


namespace PelneNo.Jobs.SqlDataImporter.JobParts
{
    public class DataRowPreProcesser
    {
        public async Task<bool> ProcessRow(DataRow item,
            ColumnDataSourceMapping dateColumn,
            ColumnDataSourceMapping timeColumn,
            ColumnDataSourceMapping valueColumn,
            List<ColumnDataSourceMapping> extraColumns)
        {
            // Date and time columns are never preprocessed; only the value column and the extra
            // columns are checked.
            if (valueColumn.HasPreprocessor)
            {
                var processResult = ColumnPreprocessors.Process(valueColumn.Preprocessor, item[valueColumn.ColumnSourceName]);

                // Returning false stops at the first rejected cell. Cells handled earlier in this
                // row stay rewritten, but the caller drops the row.
                if (!processResult.IsValid)
                {
                    return false;
                }
                item[valueColumn.ColumnSourceName] = processResult.Value;
            }

            foreach (var column in extraColumns)
            {
                if(column.HasPreprocessor)
                {
                    var processResult = ColumnPreprocessors.Process(column.Preprocessor, item[column.ColumnSourceName]);

                    if(!processResult.IsValid)
                    {
                        return false;
                    }
                    item[column.ColumnSourceName] = processResult.Value;
                }
            }

            return true;
        }

    }
}
