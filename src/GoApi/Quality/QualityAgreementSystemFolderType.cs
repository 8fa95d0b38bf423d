/*
 * Folder choice for a QualityDocumentUpload, with explicit, non-consecutive values 1 and 5.
 */
namespace GoApi.Quality
{
    public enum QualityAgreementSystemFolderType
    {
        Administration = 1,
        Quality = 5
    }
}
