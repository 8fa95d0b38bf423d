/*
 * The payload is only a user id string. The access request is logged with that id written into the
 * title text rather than into an id field.
 */
using System;
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class NewUserGrantAccess : DigiEvent<string>
    {
        public NewUserGrantAccess(string userId) : base( "UserId", userId)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "NewUserGrantAccess";
            // A null id concatenates as empty text, leaving just the prefix.
            result.Title = "New user wants access with id " + PayLoad;
            return result;
        }

    }
}
