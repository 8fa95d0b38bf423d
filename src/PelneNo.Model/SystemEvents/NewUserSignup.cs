/*
 * Logs a sign-up keyed by a user id string, and the id appears only inside the title. For example,
 * id "abc" yields "New user signed up with id abc".
 */
using System;
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class NewUserSignup : DigiEvent<string>
    {
        public NewUserSignup(string userId) : base( "UserId", userId)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "NewUserSignup";
            result.Title = "New user signed up with id " + PayLoad;
            return result;
        }

    }
}
