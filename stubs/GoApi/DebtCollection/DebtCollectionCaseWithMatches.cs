// Stand-in for the GoApi SDK's DebtCollectionCaseWithMatches (not in this repository): only a result type of DebtCollectionService.GetAllMatchedItems; no file reads a member of it.
namespace GoApi.DebtCollection
{
    public class DebtCollectionCaseWithMatches
    {
    }
}
