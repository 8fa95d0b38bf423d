/*
 * Links a deviation to a stored file record through FileInfoId, and implements IFileInfoContainer
 * so that record is exposed as FileInfo.
 */
using PelneNo.Model.Document;

namespace PelneNo.Model.Deviations
{
    public class DeviationAttachment : IFileInfoContainer
    {
        public int Id { get; set; }
        public string FileInfoId { get; set; }
        public int DeviationId { get; set; }
        public FileInfo FileInfo { get; set; }
    }
}
