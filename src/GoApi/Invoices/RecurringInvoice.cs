/*
 * Outgoing invoice with a repeat schedule, saved and fetched by RecurringInvoiceDetailsService. It
 * inherits every OutgoingInvoice field and adds schedule settings, all with public setters.
 */
using GoApi.Client;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace GoApi.Invoices
{
    public class RecurringInvoice : OutgoingInvoice
    {
        public bool IsActive { get; set; }
        /// <summary>
        /// Nullable, so a repeat count may be absent, as may EndDate.
        /// </summary>
        public int? RepeatTimes { get; set; }
        public DateTime? EndDate { get; set; }
        public RecurringSendMethod SendMethod { get; set; }        
        public int SendFrequency { get; set; }
        public RecurringSendFrequencyUnit SendFrequencyUnit { get; set; }
        public DateTime? NextInvoiceDate { get; set; }
        public int DaysInAdvance { get; set; }
        public IEnumerable<Months> ExceptMonths { get; set; }
        public bool AutoClearExclusions { get; set; }
    }
}
