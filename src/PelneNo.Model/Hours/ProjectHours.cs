/*
 * Holds one project's hours with its name, number, customer and optional invoice hours.
 */
namespace PelneNo.Model.Hours
{
    public class ProjectHours
    {
        public int ProjectId { get; set; }
        public string ProjectName { get; set; }
        public string ProjectNumber { get; set; }
        public string Customer { get; set; }
        public double Hours { get; set; }
        public double? InvoiceHours { get; set; }
    }
}
