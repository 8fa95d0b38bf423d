/*
 * Team member of a project, identified by employee code; Id and ProjectCode have internal setters.
 */
using System.ComponentModel.DataAnnotations;

namespace GoApi.Projects
{
    public class ProjectTeamMember : Core.DataObject
    {
        [Key] public long? Id { get; internal set; }

        public long? EmployeeCode { get; set; }
        public string ProjectCode { get; internal set; }
        public decimal? HourlyRate { get; set; }
        public decimal? BudgetHours { get; set; }
    }
}
