/*
 * Kinds of column preprocessing; the lower snake-case member names are the names in use.
 */
namespace PelneNo.Model.Integration.Preprocessing
{
    public enum ColumnPreprocessorType
    {
        tapping_value,
        tapping_datalist
    }
}
