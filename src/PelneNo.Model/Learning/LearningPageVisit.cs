/*
 * Records one visit by a user to a learning item for a customer, with the visit's date.
 */
using System;

namespace PelneNo.Model.Learning
{
    public class LearningPageVisit
    {
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public int LearningItemId { get; set; }
        public string UserId { get; set; }
        public string User { get; set; }
        public DateTime VisitDate { get; set; }
    }
}
