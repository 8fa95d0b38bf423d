// Stand-in for the GoApi SDK's DebtCollectionAddInvoicesToCaseRequest (not in this repository): only passed through by DebtCollectionService.AddInvoicesToCase; no file reads a member of it.
namespace GoApi.DebtCollection
{
    public class DebtCollectionAddInvoicesToCaseRequest
    {
    }
}
