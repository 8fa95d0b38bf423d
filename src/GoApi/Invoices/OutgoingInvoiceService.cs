/*
 * Facade over the list-item and details services for outgoing invoices. Each call is forwarded
 * unchanged: List goes to OutgoingInvoiceListItemService and everything else to
 * OutgoingInvoiceDetailsService. Both inner services are built lazily from the authorization and
 * host captured by the constructor, so an instance that only lists never builds the details
 * service, and the reverse.
 */
using GoApi.Core;
using GoApi.Core.Global;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace GoApi.Invoices
{
    public class OutgoingInvoiceService
    {
        /// <summary>
        /// Lazy holders whose Value is read through the OutgoingInvoiceListItem and
        /// OutgoingInvoiceDetails properties.
        /// </summary>
        private readonly Lazy<OutgoingInvoiceListItemService> outgoingInvoiceListItemService;
        private readonly Lazy<OutgoingInvoiceDetailsService> outgoingInvoiceDetailsService;

        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public OutgoingInvoiceService(IAuthorization authorization) : this(authorization, Settings.Mode)        
        {
        }

        /// <summary>
        /// Stores only factories, so no service exists until first use; a Lazy built from a factory
        /// uses ExecutionAndPublication mode by default, so concurrent first calls still create one
        /// instance.
        /// </summary>
        public OutgoingInvoiceService(IAuthorization authorization, Settings.Host host)
        {
            outgoingInvoiceListItemService = new Lazy<OutgoingInvoiceListItemService>(() => new OutgoingInvoiceListItemService(authorization, host));
            outgoingInvoiceDetailsService = new Lazy<OutgoingInvoiceDetailsService>(() => new OutgoingInvoiceDetailsService(authorization, host));
        }

        public IQueryable<OutgoingInvoiceListItem> List()
        {
            // OutgoingInvoiceListItem here is the property, not the type; List() runs with no
            // extra parameters.
            return OutgoingInvoiceListItem.List();
        }

        public OutgoingInvoice Save(OutgoingInvoice entity)
        {
            return OutgoingInvoiceDetails.Save(entity);
        }

        public async Task<OutgoingInvoice> SaveAsync(OutgoingInvoice entity)
        {
            return await OutgoingInvoiceDetails.SaveAsync(entity);
        }

        public OutgoingInvoice Get(Guid id)
        {
            return OutgoingInvoiceDetails.Get(id);
        }

        public async Task<OutgoingInvoice> GetAsync(Guid id)
        {
            return await OutgoingInvoiceDetails.GetAsync(id);
        }

        public bool Delete(OutgoingInvoice entity)
        {
            // Throws, through the details service, when entity.Id is null.
            return OutgoingInvoiceDetails.Delete(entity);
        }

        public async Task<bool> DeleteAsync(OutgoingInvoice entity)
        {
            return await OutgoingInvoiceDetails.DeleteAsync(entity);
        }

        /// <summary>
        /// Exposed so callers can reach members not wrapped here, e.g. List with extra query
        /// parameters.
        /// </summary>
        public OutgoingInvoiceListItemService OutgoingInvoiceListItem => outgoingInvoiceListItemService.Value;
        public OutgoingInvoiceDetailsService OutgoingInvoiceDetails => outgoingInvoiceDetailsService.Value;

        public VoucherNote SaveNote(VoucherNote note)
        {
            return OutgoingInvoiceDetails.SaveNote(note);
        }

        public VoucherNote[] GetNotes(Guid voucherId)
        {
            return OutgoingInvoiceDetails.GetNotes(voucherId);
        }

        public async Task<VoucherNote> SaveNoteAsync(VoucherNote note)
        {
            return await OutgoingInvoiceDetails.SaveNoteAsync(note);
        }

        public async Task<VoucherNote[]> GetNotesAsync(Guid voucherId)
        {
            return await OutgoingInvoiceDetails.GetNotesAsync(voucherId);
        }

        public bool SendInvoice(SendInvoiceRequest sendInvoiceRequest)
        {
            // Returns just the Success flag; SendInvoiceAsync gives the whole ApiResult.
            return OutgoingInvoiceDetails.SendInvoice(sendInvoiceRequest);
        }

        public async Task<ApiResult> SendInvoiceAsync(SendInvoiceRequest sendInvoiceRequest)
        {
            return await OutgoingInvoiceDetails.SendInvoiceAsync(sendInvoiceRequest);
        }
    }
}
