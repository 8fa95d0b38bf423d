/*
 * Keeps a fixed registry of column preprocessors, built once in the static constructor. A value is
 * dispatched to the processor whose ProcessKey enum name equals the given key string.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Jobs.SqlDataImporter.JobParts.Processing
{
    public static class ColumnPreprocessors
    {

        static List<ColumnPreprocessor> processors;
        static ColumnPreprocessors()
        {
            processors = new List<ColumnPreprocessor>();

            processors.Add(new TappingValueProcessor());
            processors.Add(new TappingDataListProcessor());
        }


        public static ColumnPreprocessorResult Process(string key, object value)
        {
            // The comparison is exact and case-sensitive; with no match the method returns null
            // instead of a result.
            var preprocessor = processors.FirstOrDefault(p => p.ProcessKey.ToString() == key);

            return preprocessor?.Process(value);
        }
    }


    public class ColumnPreprocessorResult
    {
        /// <summary>
        /// Defaults to false, so a new result with nothing set means the cell is rejected.
        /// </summary>
        public bool IsValid { get; set; }

        public object Value { get; set; }
    }

    public abstract class ColumnPreprocessor
    {
        public abstract PelneNo.Model.Integration.Preprocessing.ColumnPreprocessorType ProcessKey { get; }

        public abstract ColumnPreprocessorResult Process(object value);
    }
}
