/*
 * Holds one improvement suggestion through its lifecycle: investment figures, responsibility,
 * status dates, and links to comments, likes, attachments and strategy goals. UpdateStatus is
 * where a status change sets, keeps or clears the five status dates. Assigning Status directly
 * skips that. Roi and EstimatedRoi are computed on each read from the actual and estimated cost
 * and gain fields.
 */
using PelneNo.Model.Document;
using PelneNo.Model.Assets;
using System;
using System.Collections.Generic;
using PelneNo.Model.Improvement;
using System.ComponentModel.DataAnnotations.Schema;

namespace PelneNo.Model
{
    public class ImprovementSuggestion : IModifiedBy
    {
        /// <summary>
        /// Attachments and Goals start as empty lists, so items can be added without a null check.
        /// Comments and Likes stay null until assigned, and IsExternalSuggestion starts false.
        /// </summary>
        public ImprovementSuggestion()
        {
            IsExternalSuggestion = false;
            Attachments = new List<ImprovementSuggestionAttachment>();
            Goals = new List<ImprovementStrategyGoal>();
        }
        #region "Database"
        public int Id { get; set; }
        public bool IsDeleted { get; set; }
        public int AttachmentCount { get; set; }
        public Asset Asset { get; set; }
        public int? AssetId { get; set; }
        public int? ProjectId { get; set; }
        public Project Project { get; set; }
        public int? CustomerId { get; set; }
        public int? A3Id { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public int? CategoryId { get; set; }
        public ImprovementCategory Category { get; set; }
        public int? SortOrder { get; set; }
        public string SuggestedByUserId { get; set; }
        public string SuggestedBy { get; set; }
        public DateTime? SuggestionDate { get; set; }
        public DateTime? StatusPlannedDate { get; set; }
        public DateTime? StatusInProgressDate { get; set; }
        public DateTime? StatusImplementedDate { get; set; }
        public DateTime? StatusEvaluatedDate { get; set; }
        public DateTime? StatusArchivedDate { get; set; }
        public int? EvaluationStatus { get; set; }
        public string EvaluationText { get; set; }
        public ImprovementStatus Status { get; set; }
        public string LastModifiedByUser { get; set; }
        public string LastModifiedByUserId { get; set; }
        public DateTime LastModified { get; set; }
        public int PriorityStatus { get; set; }
        public double? CostOfInvestment { get; set; }
        public double? GainOfInvestment { get; set; }
        public double? CostOfInvestmentHours { get; set; }
        public double? GainOfInvestmentHours { get; set; }
        public double? EstimatedCostOfInvestment { get; set; }
        public double? EstimatedGainOfInvestment { get; set; }
        public double? EstimatedCostOfInvestmentHours { get; set; }
        public double? EstimatedGainOfInvestmentHours { get; set; }
        public DateTime? DueDate { get; set; }
        public string ResponsibleUserId { get; set; }
        public string ResponsibleUser { get; set; }
        public string ResponsibleDisplayName { get; set; }

        #endregion "Database"
        #region "Not persisted to database"
        /// <summary>
        /// Return on investment as a fraction of cost: gain 150 and cost 100 give (150 - 100) / 100
        /// = 0.5. The result is null if either figure is null. A cost of 0 gives positive or
        /// negative infinity, or NaN when the gain is also 0, by double arithmetic.
        /// </summary>
        [NotMapped()]
        public double? Roi { get { return (GainOfInvestment - CostOfInvestment) / CostOfInvestment; } }

        /// <summary>
        /// Uses the same formula over the estimated figures, so the result sits beside Roi on the
        /// same scale.
        /// </summary>
        [NotMapped()]
        public double? EstimatedRoi { get { return (EstimatedGainOfInvestment - EstimatedCostOfInvestment) / EstimatedCostOfInvestment; } }
        public bool IsExternalSuggestion { get; set; }
        public int? ExternalCustomerId { get; set; }
        public string ExternalId { get; set; }
        public ICollection<ImprovementSuggestionComment> Comments { get; set; }
        public ICollection<ImprovementSuggestionLike> Likes { get; set; }
        public ICollection<ImprovementSuggestionAttachment> Attachments { get; set; }
        public ICollection<ImprovementStrategyGoal> Goals { get; set; }
        /// <summary>
        /// Changes the status and keeps the status dates in step. Calling it with the current
        /// status returns at once and leaves every date untouched.
        /// </summary>
        public void UpdateStatus(ImprovementStatus status)
        {
            if (Status == status)
                return;

            switch (status)
            {
                // Going back to Suggested clears all five dates and stamps none. SuggestionDate is
                // left alone.
                case ImprovementStatus.Suggested:
                    StatusPlannedDate = null;
                    StatusInProgressDate = null;
                    StatusImplementedDate = null;
                    StatusEvaluatedDate = null;
                    StatusArchivedDate = null;
                    break;
                // Planned restarts the timeline from the current time and clears every later date.
                case ImprovementStatus.Planned:
                    StatusPlannedDate = DateTime.UtcNow;
                    StatusInProgressDate = null;
                    StatusImplementedDate = null;
                    StatusEvaluatedDate = null;
                    StatusArchivedDate = null;
                    break;
                // Earlier dates are filled only when missing, so skipping Planned still leaves a
                // Planned date, while an existing one is kept.
                case ImprovementStatus.InProgress:
                    StatusPlannedDate ??= DateTime.UtcNow;
                    StatusInProgressDate = DateTime.UtcNow;
                    StatusImplementedDate = null;
                    StatusEvaluatedDate = null;
                    StatusArchivedDate = null;
                    break;
                // Evaluated is cleared here, so stepping back from Evaluated to Implemented drops
                // the evaluation date.
                case ImprovementStatus.Implemented:
                    StatusPlannedDate ??= DateTime.UtcNow;
                    StatusInProgressDate ??= DateTime.UtcNow;
                    StatusImplementedDate = DateTime.UtcNow;
                    StatusArchivedDate = null;
                    StatusEvaluatedDate = null;
                    break;
                // Example: a suggestion moved from Suggested straight to Evaluated gets Planned,
                // InProgress, Implemented and Evaluated all set to now, and Archived cleared.
                case ImprovementStatus.Evaluated:
                    StatusPlannedDate ??= DateTime.UtcNow;
                    StatusInProgressDate ??= DateTime.UtcNow;
                    StatusImplementedDate ??= DateTime.UtcNow;
                    StatusEvaluatedDate = DateTime.UtcNow;
                    StatusArchivedDate = null;
                    break;
                // Archiving stamps only its own date and keeps the rest, so an archived suggestion
                // still records how far it got.
                case ImprovementStatus.Archived:
                    StatusArchivedDate = DateTime.UtcNow;
                    break;

            }
            // Reached for any status other than the current one. A value matched by no case
            // changes Status but no date.
            Status = status;

        }

        public int ActionListCount { get; set; }
        #endregion "Not persisted to database"

        #region module location

        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public double? AccuracyInMeters { get; set; }

        #endregion
    }
}
