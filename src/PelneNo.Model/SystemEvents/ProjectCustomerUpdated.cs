/*
 * Logs a change of a project's customer from the Project payload. ActivityId is the project,
 * ParentId is the customer id, and the customer name fills both the title and ParentDescription.
 */
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectCustomerUpdated : DigiEvent<Project>
    {
        public ProjectCustomerUpdated(Project payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            // ProjectCustomer must be loaded on the payload, since its Name is read twice.
            result.Title = "updated project customer: " + PayLoad.ProjectCustomer.Name;
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.ProjectCustomerId;
            result.ParentDescription = PayLoad.ProjectCustomer.Name;
            return result;
        }

    }
}
