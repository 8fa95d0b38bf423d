/*
 * Models the data for a payment-info sync. CustomerPaymentInfoData wraps a list of accounts.
 * CustomerPaymentInfoResult groups accounts into those with a missing or invalid project, those
 * with a missing customer number, and unsynced results. Each PaymentSyncResult pairs an account
 * with its PaymentInfoChange entries and joins their log lines. Every list starts empty, so
 * callers can add to it without a null check.
 */
using System.Collections.Generic;
using System.Text;

namespace PelneNo.Model.Customers.Invoicing
{
    public class CustomerPaymentInfoData
    {
        public List<CustomerAccountInfo> CustomerAccounts { get; set; } = new List<CustomerAccountInfo>();
    }

    public class CustomerPaymentInfoResult
    {
        public List<CustomerAccountInfo> MissingOrInvalidProject { get; set; } = new List<CustomerAccountInfo>();
      
        public List<CustomerAccountInfo> MissingCustomerNumber { get; set; } = new List<CustomerAccountInfo>();

        public  List<PaymentSyncResult> UnSyncedPaymentInfo { get; set; } = new List<PaymentSyncResult>();
    }

    public class PaymentSyncResult
    {
        public List<PaymentInfoChange> Changes { get; set; } = new List<PaymentInfoChange>();

        /// <summary>
        /// Built again on each read, with one Log line per change in list order, each line ending
        /// in a newline. An empty Changes list gives an empty string.
        /// </summary>
        public string ChangesLog { get
            { 
               var sb = new StringBuilder();
               foreach( var c in Changes)
                {
                    sb.AppendLine(c.Log);
                }

               return sb.ToString();


            }
        }
        public CustomerAccountInfo CustomerAccountInfo { get; set; }
    }

    public class PaymentInfoChange
    {
        public PaymentInfoChange(string property, string from, string to)
        {
            this.Property = property;
            From = from;
            To = to;
        }
        public string Property { get; set; }
        public string From { get; set; }
        public string To { get; set; }

        public string Log
        {
            get
            {
                // For example, ("Billing", "A", "B") gives "Property: Billing, From: A: To: B". A
                // null From or To prints as nothing.
                return @$"Property: {Property}, From: {From}: To: {To}";

            }
        }
    }
}
