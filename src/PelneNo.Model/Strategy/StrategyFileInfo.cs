/*
 * Pairs a FileInfo from PelneNo.Model.Document, not System.IO, with an optional asset id.
 */
using PelneNo.Model.Document;

namespace PelneNo.Model.Strategy
{
    public class StrategyFileInfo
    {
        public FileInfo FileInfo { get; set; }
        public int? AssetId { get; set; }
    }
}
