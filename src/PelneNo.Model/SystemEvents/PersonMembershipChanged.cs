/*
 * Logs a change to a PersonMembership under the "Person" label and names the role in the title.
 * ParentId points at the person, while ActivityId holds the membership record itself.
 */
using PelneNo.Model;
using PelneNo.Model.Persons;

namespace PelneNo.Model.SystemEvents
{
    public class PersonMembershipChanged : DigiEvent<PersonMembership>
    {
        public PersonMembershipChanged(PersonMembership payLoad) : base("Person", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "updated person membership for role: "+ PayLoad.Role;
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.PersonId;
            return result;
            
        }

    }

}
