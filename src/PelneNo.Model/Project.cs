/*
 * A project's name, number, external id, status and owner; its actual and estimated start and end
 * dates, each nullable; its creator, by user id and display name; and an optional customer, by id
 * and as an object.
 */
using System;
using PelneNo.Model.Projects;

namespace PelneNo.Model
{
    public class Project
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ProjectNumber { get; set; }
        public string ExternalId { get; set; }
        public string Status { get; set; }
        public string Owner { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? EstimatedStartDate { get; set; }
        public DateTime? EstimatedEndDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUserDisplayName { get; set; }
        public int? ProjectCustomerId { get; set; }
        public ProjectCustomer ProjectCustomer { get; set; }
    }
}
