/*
 * Logs, under the "Customer" label, a Teams sign-up attempt against an existing customer, as the
 * title text describes it. The organisation name is taken from the posted TeamsSubscribePostModel
 * and appended to the title.
 */
using System;
using PelneNo.Model;
using PelneNo.Model.Teams;

namespace PelneNo.Model.SystemEvents
{
    public class NoAccessUserRegistrationTeams : DigiEvent<TeamsSubscribePostModel>
    {
        public NoAccessUserRegistrationTeams(TeamsSubscribePostModel payLoad) : base("Customer", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "NoAccessUserRegistrationTeams";
            result.Title = "New user tried to signup on trial on existing paying customer with no autosinup " + PayLoad.OrgName;
            return result;
        }

    }
}
