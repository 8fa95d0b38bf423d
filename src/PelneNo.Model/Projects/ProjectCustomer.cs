/*
 * A project customer with an id and a name.
 */
namespace PelneNo.Model.Projects
{
    public class ProjectCustomer
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
