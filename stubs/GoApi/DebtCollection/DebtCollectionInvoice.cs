// Stand-in for the GoApi SDK's DebtCollectionInvoice (not in this repository): only a result type of DebtCollectionService.GetAvailableInvoices; no file reads a member of it.
namespace GoApi.DebtCollection
{
    public class DebtCollectionInvoice
    {
    }
}
