/*
 * Request body for QualityDocumentationService.UploadDocument: the file travels as Base64 text
 * with its FileName, tagged with its entity, period, year, sub-context and folder.
 */
using GoApi.Client;

namespace GoApi.Quality
{
    public class QualityDocumentUpload
    {
        public long EntityId { get; set; }
        public Months Period { get; set; }
        public int? Year { get; set; }
        public DocumentEntityType EntityType { get; set; }
        public DocumentSubContextType SubContextType { get; set; }
        public QualityAgreementSystemFolderType FolderType { get; set; }
        public string FileName { get; set; }
        public string Base64EncodedData { get; set; }
    }
}
