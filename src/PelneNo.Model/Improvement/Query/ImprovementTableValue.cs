/*
 * A flat row describing one improvement suggestion: status, priority, asset, project, text, title
 * and category, optional cost and benefit figures in two forms, dates, and the suggesting and
 * responsible users with their ids.
 */
using System;

namespace PelneNo.Model.Improvement.Query
{
    public class ImprovementTableValue
    {
        public int Id { get; set; }
        public string Status { get; set; }
        public int PriorityStatus { get; set; }
        public string AssetName { get; set; }
        public string ProjectName { get; set; }
        public int? CustomerId { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public string Category { get; set; }
        public double? Cost { get; set; }
        public double? Benefit { get; set; }
        public double? CostHours { get; set; }
        public double? BenefitHours { get; set; }
        public DateTime LastModified { get; set; }
        public string SuggestedByUserId { get; set; }
        public string SuggestedBy { get; set; }
        public DateTime? SuggestionDate { get; set; }
        public DateTime? StatusImplementedDate { get; set; }
        public DateTime? DueDate { get; set; }
        public string ResponsibleUserId { get; set; }
        public string ResponsibleUser { get; set; }
    }
}
