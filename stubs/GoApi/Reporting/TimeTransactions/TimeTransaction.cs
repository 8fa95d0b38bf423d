// Stand-in for the GoApi SDK's time transaction report line (not in this repository): the members 008's HourHandler reads.
using System;

namespace GoApi.Reporting.TimeTransactions
{
    public class TimeTransaction : Core.DataObject
    {
        public long? Id { get; set; }
        public DateTime? Date { get; set; }
        public long? EmployeeCode { get; set; }
        public string ProjectCode { get; set; }
        public string ActivityName { get; set; }
        public string CustomerName { get; set; }
        public decimal? Hours { get; set; }
        public string Comment { get; set; }
        public string InternalComment { get; set; }
    }
}
