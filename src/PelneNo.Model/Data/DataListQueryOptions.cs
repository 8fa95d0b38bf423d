/*
 * Options for a data list query: whether to include deleted items, and a language code.
 */
using PelneNo.Model.SystemEvents;

namespace PelneNo.Model.Data
{
    public class DataListQueryOptions
    {
        public bool IncludeDeletedItems { get; set; }

        public string LanguageCode { get; set; }
    }
}
