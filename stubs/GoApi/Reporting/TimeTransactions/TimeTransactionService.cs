// Stand-in for the GoApi SDK's time transactions report (not in this repository): Go.Reporting.TimeTransactions.Get(from, to),
// a query on reporting/timetransactions/ with dateFrom and dateTo (yyyy-MM-ddTHH:mm:ss) in the URI.
using System;
using System.Collections.Specialized;
using System.Linq;
using GoApi.Core;
using GoApi.Core.Global;

namespace GoApi.Reporting.TimeTransactions
{
    public class TimeTransactionService(IAuthorization authorization, Settings.Host host)
        : DataObjectBasicService<TimeTransaction>(authorization, host.GetEndPoint(Settings.EndPoints.TimeTransactionsReportApi))
    {
        public IQueryable<TimeTransaction> Get(DateTime from, DateTime to)
        {
            return Get(null, new NameValueCollection
            {
                { "dateFrom", JsonHelper.DateTimeToIso(from) },
                { "dateTo", JsonHelper.DateTimeToIso(to) }
            });
        }
    }
}
