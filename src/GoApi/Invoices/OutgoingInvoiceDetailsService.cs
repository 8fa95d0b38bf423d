/*
 * Handles single outgoing invoices at the outgoing invoice endpoint: save, get and delete
 * invoices, save and list voucher notes, and send invoices, each in a blocking and an async form.
 * Every method chooses an action string (null, the id, SaveNote, GetNotes or SendInvoice) and
 * hands it with its body or query parameters to the DataService Get, Post or Delete helpers. It
 * shares its endpoint with OutgoingInvoiceListItemService.
 */
using GoApi.Core;
using GoApi.Core.Global;
using System;
using System.Collections.Specialized;
using System.Threading.Tasks;

namespace GoApi.Invoices
{
    public class OutgoingInvoiceDetailsService : DataService
    {
        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public OutgoingInvoiceDetailsService(IAuthorization authorization) : this(authorization, Settings.Mode)
        {
        }

        public OutgoingInvoiceDetailsService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.OutgoingInvoiceApi))
        {
        }       

        public virtual OutgoingInvoice Save(OutgoingInvoice entity)
        {
            // Uses a null action, unlike the note and send calls, which name theirs.
            return Post<OutgoingInvoice>(null, entity);
        }

        public virtual async Task<OutgoingInvoice> SaveAsync(OutgoingInvoice entity)
        {
            return await PostAsync<OutgoingInvoice>(null, entity);
        }

        public virtual OutgoingInvoice Get(Guid id)
        {
            // The Guid's default string form is the target passed to the base Get.
            return Get<OutgoingInvoice>(id.ToString());
        }

        public virtual async Task<OutgoingInvoice> GetAsync(Guid id)
        {
            return await GetAsync<OutgoingInvoice>(id.ToString());
        }      

        public virtual bool Delete(OutgoingInvoice entity)
        {
            // Checks Id before any request and throws a plain Exception naming OutgoingInvoice.Id
            // when it is null, e.g. for an invoice built with new OutgoingInvoice() and never
            // saved.
            if (entity.Id == null) throw new Exception($"{nameof(OutgoingInvoice)}.{nameof(OutgoingInvoice.Id)} has no value.");
            // Sends the Guid as the target and reports only the ApiResult Success flag.
            return Delete<ApiResult>(entity.Id.Value.ToString()).Success;
        }

        public virtual async Task<bool> DeleteAsync(OutgoingInvoice entity)
        {
            // Same null check as Delete, so the async form also throws before any request is made.
            if (entity.Id == null) throw new Exception($"{nameof(OutgoingInvoice)}.{nameof(OutgoingInvoice.Id)} has no value.");
            return (await DeleteAsync<ApiResult>(entity.Id.Value.ToString())).Success;
        }

        public virtual VoucherNote SaveNote(VoucherNote entity)
        {
            return Post<VoucherNote>("SaveNote", entity);
        }

        /// <summary>
        /// Passes the voucher Guid as the VoucherId query parameter to the GetNotes action; the
        /// note array is read straight from the response.
        /// </summary>
        public virtual VoucherNote[] GetNotes(Guid voucherId)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                { "VoucherId", voucherId.ToString() }
            };

            return Get<VoucherNote[]>("GetNotes", parameters);
        }

        public virtual async Task<VoucherNote> SaveNoteAsync(VoucherNote entity)
        {
            return await PostAsync<VoucherNote>("SaveNote", entity);
        }

        public virtual async Task<VoucherNote[]> GetNotesAsync(Guid voucherId)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                { "VoucherId", voucherId.ToString() }
            };

            return await GetAsync<VoucherNote[]>("GetNotes", parameters);
        }

        public virtual bool SendInvoice(SendInvoiceRequest entity)
        {
            // Returns only Success, while SendInvoiceAsync returns the whole ApiResult.
            return Post<ApiResult>("SendInvoice", entity).Success;
        }

        public virtual async Task<ApiResult> SendInvoiceAsync(SendInvoiceRequest entity)
        {
            return await PostAsync<ApiResult>("SendInvoice", entity);
        }
    }
}
