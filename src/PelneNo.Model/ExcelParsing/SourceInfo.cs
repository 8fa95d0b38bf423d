/*
 * Holds a name and a description for one source entry.
 */
namespace PelneNo.Model.ExcelParsing
{
    public class SourceInfo
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
