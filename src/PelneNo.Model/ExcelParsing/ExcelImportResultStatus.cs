/*
 * Outcome of an Excel import; no JSON string converter is attached, unlike neighbouring enums.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace PelneNo.Model.ExcelParsing
{
    public enum ExcelImportResultStatus
    {
        Ok,
        ValidationError,
        ServerError,
    }
}
