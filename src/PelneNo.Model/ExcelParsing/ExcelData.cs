/*
 * Holds a file name together with the data series that belong to it.
 */
using System.Collections.Generic;

namespace PelneNo.Model.ExcelParsing
{
    public class ExcelData
    {
        public string FileName { get; set; }
        public List<DataSeries> Series { get; set; }
    }
}
