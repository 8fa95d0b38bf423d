/*
 * Carries a yearly renewal reminder for one customer as a DigiEvent tagged "Report". GetActivity
 * sets Action to the event name, names the organization in the title and puts a fixed renewal
 * notice in Description. It does not set ActivityId. CustomerYearlyInvoiceReminder holds the
 * recipient and subscription details.
 */
using System;
using System.Collections.Generic;

namespace PelneNo.Model.SystemEvents.Notifications
{
    public class CustomerYearlyInvoiceReminderRequest:DigiEvent<CustomerYearlyInvoiceReminder>
    {
        public CustomerYearlyInvoiceReminderRequest(CustomerYearlyInvoiceReminder payLoad) : base("Report",payLoad)
        {
        
        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Action = "CustomerYearlyInvoiceReminderRequest";
            activity.Title = $"Yearly Invoice Reminder to : {PayLoad.OrganizationsName}";
            activity.Description = $"Your PelneNo subscription will renew soon.";
            return activity;
        }
    }
    /// <summary>
    /// Plain payload. The renewal date and license counts are kept as preformatted strings, so
    /// nothing here parses or computes them, and AdditionalServices stays null unless the sender
    /// sets it.
    /// </summary>
    public class CustomerYearlyInvoiceReminder
    {
        public string UserId { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public string RenewalDate { get; set; }
        public string OrganizationsName { get; set; }
        public string Subscription { get; set; } 
        public string NumberOfRegularLicenses { get; set; } 
        public string NumberOfMobileLicenses { get; set; } 
        public List<string> AdditionalServices { get; set; } 
    }
}
