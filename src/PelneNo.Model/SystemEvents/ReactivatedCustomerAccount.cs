/*
 * Logs reactivation of a customer account from a CustomerReactivation payload under action
 * "ReactivatedCustomerAccount". The payload's CustomerId becomes ActivityId.
 */
using System;
using PelneNo.Model;
using PelneNo.Model.Admin;

namespace PelneNo.Model.SystemEvents
{
    public class ReactivatedCustomerAccount : DigiEvent<CustomerReactivation>
    {
        public ReactivatedCustomerAccount(CustomerReactivation payLoad) : base("Customer", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "ReactivatedCustomerAccount";
            result.Title = "Reactivated customer account" ;
            result.ActivityId = PayLoad.CustomerId;
            return result;
        }

    }
}
