// Stand-in for the GoApi SDK's DocumentEntityType (not in this repository): only a property type of QualityDocumentUpload; no file reads a member of it.
namespace GoApi.Quality
{
    public enum DocumentEntityType
    {
    }
}
