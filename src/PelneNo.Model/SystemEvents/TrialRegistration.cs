/*
 * Wraps a CustomerSignup in a DigiEvent tagged "Customer". GetActivity sets Action to the event
 * name and a title with the signup's Name. ActivityId keeps whatever the base entry set.
 */
using PelneNo.Model.Admin;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class TrialRegistration : DigiEvent<CustomerSignup>
    {
        public TrialRegistration(CustomerSignup payLoad) : base("Customer", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Action = "TrialRegistration";
            activity.Title = $"New trial registration for organization {PayLoad.Name}";
            return activity;
        }
    }


}
