/*
 * Outcome of an invoicing run: the invoices created, failed or skipped, with each failure or skip
 * recording customer, project, type and reason. InvoiceResult reports a single invoice's outcome
 * through whichever of its slots is filled.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Customers.Invoicing
{
    public class InvoiceProcessResult
    {
        public int TotalProcessed { get; set; }
        public List<InvoiceInfo> InvoicesCreated { get; set; } = new List<InvoiceInfo>();
        public List<InvoiceSkippedOrFailed> InvoicesFailed { get; set; } = new List<InvoiceSkippedOrFailed>();
        public List<InvoiceSkippedOrFailed> InvoicesSkipped { get; set; } = new List<InvoiceSkippedOrFailed>();
        /// <summary>
        /// True when no invoice failed; skipped invoices do not make the batch invalid.
        /// </summary>
        public bool IsBatchValid
        {
            get
            {
                return InvoicesFailed.Count == 0;
            }
        }
    }

    public class InvoiceResult
    {
        /// <summary>
        /// Checked in order: a created invoice wins even if InvoiceFailed is also set. When neither
        /// is set, the status is Skipped whether or not InvoiceSkipped holds a value.
        /// </summary>
        public InvoiceResultStatus Status
        {
            get
            {
                if (InvoiceCreated != null)
                {
                    return InvoiceResultStatus.Valid;
                }
                else if (InvoiceFailed != null)
                {
                    return InvoiceResultStatus.Failed;
                }
                else
                {
                    return InvoiceResultStatus.Skipped;
                }
            }
        }
        public InvoiceInfo InvoiceCreated { get; set; }
        public InvoiceSkippedOrFailed InvoiceFailed { get; set; }
        public InvoiceSkippedOrFailed InvoiceSkipped { get; set; }
    }

    public class InvoiceSkippedOrFailed
    {
        public InvoiceSkippedOrFailed(int customerId, string customerName, int projectId, string invoiceType, string reason)
        {
            CustomerId = customerId;
            ProjectId = projectId;
            CustomerName = customerName;
            InvoiceType = invoiceType;
            Reason = reason;
        }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int ProjectId { get; set; }
        public string InvoiceType { get; set; }
        /// <summary>
        /// Read-only after construction, while the other fields can still be changed.
        /// </summary>
        public string Reason { get; }

        public override string ToString()
        {
            return $"CustomerId: {CustomerId}, CustomerName: {CustomerName}, InvoiceType: {InvoiceType}, Reason: {Reason}";
        }
    }
}
