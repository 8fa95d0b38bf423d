/*
 * Carries a downloaded blob's content stream together with its file name, extension, content type
 * and length.
 */
using System.IO;

namespace PelneNo.Model.Files
{
    public class BlobDownloadModel
    {
        public MemoryStream BlobStream { get; set; }
        public string BlobFileName { get; set; }
        public string BlobFileExtension { get; set; }
        public string BlobContentType { get; set; }
        public long BlobLength { get; set; }
    }
}
