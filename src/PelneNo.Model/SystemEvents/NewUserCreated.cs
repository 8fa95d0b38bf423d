/*
 * Logs creation of a User under the activity name "NewUser", appending the user's FullName to the
 * title. No id or owner fields are set here.
 */
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class NewUserCreated : DigiEvent<User>
    {
        public NewUserCreated(User payLoad) : base("User", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Activity = "NewUser";
            result.Title = "created new user: " + PayLoad.FullName;
            return result;
        }

    }
}
