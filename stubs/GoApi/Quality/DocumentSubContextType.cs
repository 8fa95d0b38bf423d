// Stand-in for the GoApi SDK's DocumentSubContextType (not in this repository): only a property type of QualityDocumentUpload and QualityDocumentMetaData; no file reads a member of it.
namespace GoApi.Quality
{
    public enum DocumentSubContextType
    {
    }
}
