/*
 * Exposes a read-only FileInfo from the model's Document namespace, not System.IO.FileInfo.
 */
using PelneNo.Model.Document;

namespace PelneNo.Model {
    public interface IFileInfoContainer {
        FileInfo FileInfo { get; }
    }
}
