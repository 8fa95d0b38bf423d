/*
 * Logs a new ProjectCustomer, naming it in the title and using the customer record's id as
 * ActivityId.
 */
using PelneNo.Model;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectCustomerCreated : DigiEvent<ProjectCustomer>
    {
        public ProjectCustomerCreated(ProjectCustomer payLoad) : base("ProjectCustomer", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "created project customer "+ PayLoad.Name;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
