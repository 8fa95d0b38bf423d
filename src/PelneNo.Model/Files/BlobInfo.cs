/*
 * Pairs a blob name with a file info id.
 */
namespace PelneNo.Model.Files
{
    public class BlobInfo
    {
        public string BlobName { get; set; }
        public string FileInfoId { get; set; }
    }
}
