// Stand-in for the GoApi SDK's UnitOfMeasureCode (not in this repository): only a property type of Product, OutgoingInvoiceLine and GeneralLedgerAccount; no file reads a member of it.
namespace GoApi.Common
{
    public enum UnitOfMeasureCode
    {
    }
}
