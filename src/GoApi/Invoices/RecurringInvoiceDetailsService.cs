/*
 * Handles single recurring invoices at the recurring invoice endpoint: save, get, delete and
 * voucher notes, all blocking. As in OutgoingInvoiceDetailsService, each method passes an action
 * string (null, the id, SaveNote or GetNotes) to the DataService Post, Get or Delete helpers.
 */
using GoApi.Core;
using GoApi.Core.Global;
using System;
using System.Collections.Specialized;

namespace GoApi.Invoices
{
    public class RecurringInvoiceDetailsService : DataService
    {
        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public RecurringInvoiceDetailsService(IAuthorization authorization) : this(authorization, Settings.Mode)
        {
        }

        public RecurringInvoiceDetailsService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.RecurringInvoiceApi))
        {
        }       

        public virtual RecurringInvoice Save(RecurringInvoice entity)
        {
            // Null action, as in OutgoingInvoiceDetailsService.Save.
            return Post<RecurringInvoice>(null, entity);
        }      

        public virtual RecurringInvoice Get(Guid id)
        {
            return Get<RecurringInvoice>(id.ToString());
        }        

        public virtual bool Delete(RecurringInvoice entity)
        {
            // Throws a plain Exception naming RecurringInvoice.Id before any request when the id
            // is null; otherwise returns only ApiResult.Success.
            if (entity.Id == null) throw new Exception($"{nameof(RecurringInvoice)}.{nameof(RecurringInvoice.Id)} has no value.");
            return Delete<ApiResult>(entity.Id.Value.ToString()).Success;
        }

        public virtual VoucherNote SaveNote(VoucherNote entity)
        {
            return Post<VoucherNote>("SaveNote", entity);
        }

        public virtual VoucherNote[] GetNotes(Guid voucherId)
        {
            // The voucher Guid travels as the VoucherId query parameter.
            NameValueCollection parameters = new NameValueCollection
            {
                { "VoucherId", voucherId.ToString() }
            };

            return Get<VoucherNote[]>("GetNotes", parameters);
        }
    }
}
