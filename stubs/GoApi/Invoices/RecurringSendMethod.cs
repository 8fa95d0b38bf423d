// Stand-in for the GoApi SDK's RecurringSendMethod (not in this repository): only a property type of RecurringInvoice and RecurringInvoiceListItem; no file reads a member of it.
namespace GoApi.Invoices
{
    public enum RecurringSendMethod
    {
    }
}
