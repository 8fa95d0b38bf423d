/*
 * Logs a change to a customer's license order under Activity "Customer", with the CustomerId as
 * ActivityId.
 */
using PelneNo.Model.Licensing;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class LicensesChanged : DigiEvent<CustomerLicenseOrder>
    {
        public LicensesChanged(CustomerLicenseOrder payLoad) : base("Customer", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "LicensesChanged";

            // The title joins the license type with the From and To values in their ToString()
            // form.
            activityItem.Title = "Changed license type: " + PayLoad.LicenseType + " from " + PayLoad.From.ToString() + " to " + PayLoad.To.ToString();
            activityItem.ActivityId = PayLoad.CustomerId;


            return activityItem;
        }
    }
}
