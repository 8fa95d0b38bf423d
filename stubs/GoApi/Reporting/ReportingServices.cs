// Stand-in for the GoApi SDK's reporting services (not in this repository): Go.Reporting; 008 uses its time transactions report.
using System;
using GoApi.Core;
using GoApi.Core.Global;
using GoApi.Reporting.TimeTransactions;

namespace GoApi.Reporting
{
    public class ReportingServices
    {
        private readonly Lazy<TimeTransactionService> timeTransactionService;

        public ReportingServices(IAuthorization authorization, Settings.Host host)
        {
            timeTransactionService = new Lazy<TimeTransactionService>(() => new TimeTransactionService(authorization, host));
        }

        public TimeTransactionService TimeTransactions => timeTransactionService.Value;
    }
}
