// Stand-in for the GoApi SDK's SigningStatus (not in this repository): only a property type of QualityDocumentMetaData; no file reads a member of it.
namespace GoApi.Quality
{
    public enum SigningStatus
    {
    }
}
