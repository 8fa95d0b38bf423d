/*
 * Lists outgoing invoice summary rows from the list action of the outgoing invoice endpoint as an
 * IQueryable. The query object gets one delegate for blocking and one for async execution; each
 * merges the caller's extra parameters into the generated query parameters before requesting list.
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
    public class OutgoingInvoiceListItemService : DataService
    {
        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public OutgoingInvoiceListItemService(IAuthorization authorization) : this(authorization, Settings.Mode)
        {
        }
        public OutgoingInvoiceListItemService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.OutgoingInvoiceApi) )
        {
        }

        public IQueryable<OutgoingInvoiceListItem> List(NameValueCollection parameters = null)
        {
            // Both lambdas capture parameters and merge it each time the query runs; a null
            // collection adds nothing.
            return new DataObjectServiceQuery<OutgoingInvoiceListItem>(queryParameters =>
            {
                if (parameters != null)
                {
                    // NameValueCollection.Add keeps existing values, so a key in both collections
                    // ends with both, e.g. a=1 and a=2 give "1,2".
                    queryParameters.Add(parameters);
                }

                return Get<IEnumerable<OutgoingInvoiceListItem>>("list", queryParameters);
            },
            async (queryParameters) => 
            {
                if (parameters != null)
                {
                    queryParameters.Add(parameters);
                }

                // The async path reads an OData result, while the blocking path reads a plain
                // IEnumerable.
                return await GetODataResultAsync<OutgoingInvoiceListItem>("list", queryParameters);
            });            
        }
    }
}
