/*
 * Produces a welcome activity for a user id. The title is fixed, and this override never reads the
 * payload.
 */
using System;
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class NewUserWelcome : DigiEvent<string>
    {
        public NewUserWelcome(string userId) : base( "UserId", userId)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "NewUserWelcome";
            result.Title = "Welcome to PelneNo";
            return result;
        }

    }
}
