/*
 * Holds an invoicing run's result together with its time period, which is a current term and the
 * term before it.
 */
using PelneNo.Model.Extensions;
using System;

namespace PelneNo.Model.Customers.Invoicing
{
    public class InvoiceSummary
    {
        public InvoiceSummary(InvoicingTimePeriod invoicingTimePeriod)
        {
            InvoicingTimePeriod = invoicingTimePeriod;
        }
        public InvoiceProcessResult Result { get; set; } = new InvoiceProcessResult();
        public InvoicingTimePeriod InvoicingTimePeriod { get; }
    }

    public class InvoicingTimePeriod
    {
        /// <summary>
        /// LastTerm ends one second before from and starts at FirstDayOfMonth of the month before
        /// from. For example, if from is the 15th, LastTerm runs from the start of the previous
        /// month up to one second before the 15th.
        /// </summary>
        public InvoicingTimePeriod(DateTime from, DateTime to)
        {
            CurrentTerm.From = from;
            CurrentTerm.To = to;
            LastTerm.From = CurrentTerm.From.AddMonths(-1).FirstDayOfMonth();
            LastTerm.To = CurrentTerm.From.AddSeconds(-1);
        }

        public InvoicingTimePeriod()
        {
            // Takes the current UTC month as CurrentTerm, so the result depends on the clock at
            // construction.
            var date = DateTime.UtcNow;
            CurrentTerm.From = date.FirstDayOfMonth();
            CurrentTerm.To = date.LastDayOfMonth();
            LastTerm.From = CurrentTerm.From.AddMonths(-1).FirstDayOfMonth();
            LastTerm.To = CurrentTerm.From.AddSeconds(-1);
        }
        /// <summary>
        /// Initializers run before either constructor body, so both terms exist when their From and
        /// To are set.
        /// </summary>
        public TimePeriod CurrentTerm { get; set; } = new TimePeriod();
        public TimePeriod LastTerm { get; set; } = new TimePeriod();
    }
}
