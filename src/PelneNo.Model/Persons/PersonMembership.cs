/*
 * Links a person id to a role, under the membership's own id.
 */
namespace PelneNo.Model.Persons
{
    public class PersonMembership
    {
        public int Id { get; set; }
        public int PersonId { get; set; }
        public string Role { get; set; }
    }
}
