/*
 * Lists recurring invoice rows from the list action of the recurring invoice endpoint as an
 * IQueryable, in the same pattern as OutgoingInvoiceListItemService: one blocking and one async
 * delegate, each merging the caller's parameters into the generated ones.
 */
using GoApi.Core;
using GoApi.Core.Global;
using GoApi.Core.OData;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace GoApi.Invoices
{
    public class RecurringInvoiceListItemService : DataService
    {
        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public RecurringInvoiceListItemService(IAuthorization authorization) : this(authorization, Settings.Mode)
        {
        }
        public RecurringInvoiceListItemService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.RecurringInvoiceApi))
        {
        }   

        public IQueryable<RecurringInvoiceListItem> List(NameValueCollection parameters = null)
        {
            // Both lambdas capture parameters and merge it on every execution; a null collection
            // adds nothing.
            return new DataObjectServiceQuery<RecurringInvoiceListItem>(queryParameters =>
            {
                if (parameters != null)
                {
                    // NameValueCollection.Add keeps existing values, so a repeated key ends up
                    // with both values joined by a comma.
                    queryParameters.Add(parameters);
                }

                return Get<IEnumerable<RecurringInvoiceListItem>>("list", queryParameters);
            },
            async (queryParameters) =>
            {
                if (parameters != null)
                {
                    queryParameters.Add(parameters);
                }

                // The async path goes through the OData result reader, and the blocking path
                // through a plain IEnumerable Get.
                return await GetODataResultAsync<RecurringInvoiceListItem>("list", queryParameters);
            });
        }
    }
}
