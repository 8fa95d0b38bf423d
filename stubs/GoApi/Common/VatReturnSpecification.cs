// Stand-in for the GoApi SDK's VatReturnSpecification (not in this repository): only a property type of GeneralLedgerAccount and OutgoingInvoiceLine; no file reads a member of it.
namespace GoApi.Common
{
    public enum VatReturnSpecification
    {
    }
}
