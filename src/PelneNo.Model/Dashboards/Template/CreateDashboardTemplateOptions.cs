/*
 * Input for creating a dashboard template: its title and description.
 */
namespace PelneNo.Model.Dashboards.Template
{
    public class CreateDashboardTemplateOptions
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }
}
