/*
 * Maps a source column to a target column, each with a type, plus an optional preprocessor and
 * fixed value.
 */
namespace PelneNo.Model.Integration
{
    public class ColumnDataSourceMapping
    {
        public string ColumnSourceName { get; set; }
        public string ColumnSourceType { get; set; }
        public string TargetColumn { get; set; }
        public string TargetType { get; set; }
        public string Preprocessor { get; set; }
        public object FixedValue { get; set; }

        /// <summary>
        /// A null, empty or whitespace-only Preprocessor counts as no preprocessor.
        /// </summary>
        public bool HasPreprocessor => !string.IsNullOrWhiteSpace(Preprocessor);
    }
}
