/*
 * Turns a recorded KPI data value into an invoiceable hours line, resolving its project, activity
 * and employee from lists passed in. ProjectHours groups such lines under a customer and a
 * project.
 */
using PelneNo.Model.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Customers.Invoicing
{
    public class ProjectHours
    {
        public int CustomerId { get; set; }
        public int ProjectId { get; set; }
        public string ProjectName { get; set; }
        public string ProjectExternalId { get; set; }
        public List<InvoiceHoursRecord> Hours { get; set; }
    }

    public class InvoiceHoursRecord
    {
        /// <summary>
        /// ProjectId must be set on the value, or .Value throws; a null Value becomes 0. A lookup
        /// that finds nothing leaves the project fields, Activity or Employee null.
        /// </summary>
        public InvoiceHoursRecord(KPI.DataValue value, List<User> employees, List<Project> projects, DataList activityCodes)
        {
            Id = value.Id;
            ValueDate = value.ValueDate;
            Value = value.Value.GetValueOrDefault();
            Description = value.Description;

            ProjectId = value.ProjectId.Value;
            var project = projects.FirstOrDefault(p => p.Id == ProjectId);
            if (project != null)
            {
                ProjectNumber = project.ProjectNumber;
                ProjectName = project.Name;
                CustomerNumber = project.ExternalId;
            }

            // Dimension holds the activity id as text, so the comparison is on strings. An
            // activity with Id 12 matches a Dimension of "12" but not "012".
            var activity = activityCodes.Items.FirstOrDefault(p => p.Id.ToString() == value.Dimension);
            Activity = activity?.Name;

            // Dimension2 is matched against the user's UserId, while the record keeps the user's
            // Id.
            var employee = employees.FirstOrDefault(p => p.UserId == value.Dimension2);
            if (employee != null)
            {
                Employee = new EmployeeInfo
                {
                    Id = employee.Id,
                    Name = employee.FullName
                };
            }
        }

        public int Id { get; set; }
        public int ProjectId { get; set; }
        public string ProjectNumber { get; set; }
        public string ProjectName { get; set; }
        public string CustomerNumber { get; set; }
        public string Description { get; set; }
        public string Activity { get; set; }
        public EmployeeInfo Employee { get; set; }
        public double Value { get; set; }
        public DateTime ValueDate { get; set; }
    }
    public class EmployeeInfo
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
