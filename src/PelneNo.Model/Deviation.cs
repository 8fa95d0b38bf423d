/*
 * Holds one deviation record with its lookups, owner and audit fields, and keeps its status dates
 * and link collections consistent. UpdateStatus is where a status change sets, keeps or clears the
 * four status dates. Assigning Status directly skips that date handling. ValidateConsequences,
 * ValidateCategories and ValidateReasons each reduce a link collection to one row per target id.
 * DeviationInfo copies the scalar fields of an instance into a lighter object.
 */
using PelneNo.Model.Document;
using PelneNo.Model.Assets;
using PelneNo.Model.Deviations;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace PelneNo.Model
{
    public class Deviation : ICreatedBy, IModifiedBy, IOwnedBy, ICanBeAnonymous
    {
        public Deviation() //Entity framework needs a default constructor in this class to be able to create instances of the class
        {
            // Attachments and CustomFields start empty, so items can be added without a null
            // check. Consequences, Categories, Reasons, Comments and Tasks stay null until
            // assigned, and the Validate methods allow for that.
            Attachments = new List<DeviationAttachment>();
            CustomFields = new List<DeviationTypeFieldValue>();
        }

        public int Id { get; set; }

        public int? AssetId { get; set; }
        public int? FollowUpAssetId { get; set; }
        public int? ProjectId { get; set; }
        public int? AreaId { get; set; }
        public int CustomerId { get; set; }

        [Obsolete]
        public int? ProblemCategoryId { get; set; }
        [Obsolete]
        public int? ProblemSubCategoryId { get; set; }
        public int AttachmentCount { get; set; }
        public DateTime? DueDate { get; set; }
        public int? BoardTaskId { get; set; }
        public int? A3Id { get; set; }
        public int? DeviationTypeId { get; set; }
        public DateTime? StatusModifiedDate { get; set; }
        public bool IsDeleted { get; set; }
        public int? Severity { get; set; }
        public int Status { get; set; }
        public DateTime IncidentDate { get; set; }
        public int? EvaluationStatus { get; set; }
        public string EvaluationText { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public string OwnerUserId { get; set; }
        public string Owner { get; set; }
        public string OwnerDisplayName { get; set; }
        public DateTime LastModified { get; set; }
        public string LastModifiedByUser { get; set; }
        public string LastModifiedByUserId { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUser { get; set; }
        public string CreatedByUserDisplayName { get; set; }
        public DateTime? StatusNewDate { get; set; }
        public DateTime? StatusInProgressDate { get; set; }
        public DateTime? StatusImplementedDate { get; set; }
        public DateTime? StatusRejectedDate { get; set; }
        public DateTime? ArchivedDate { get; set; }
        public Area Area { get; set; }
        public Asset Asset { get; set; }
        public Asset FollowUpAsset { get; set; }
        public Project Project { get; set; }
        public DeviationType DeviationType { get; set; }
        public User OwnerUser { get; set; }
        public string ExternalId { get; set; }
        public ICollection<DeviationConsequence> Consequences { get; set; }
        public ICollection<DeviationCategory> Categories { get; set; }
        public ICollection<DeviationProblemReason> Reasons { get; set; }
        /// <summary>
        /// Keeps the first consequence for each LossTypeId, in order of first appearance, and
        /// replaces the collection with a new list. For example, with loss type ids 3, 5, 3 only
        /// the first two rows remain. A null collection is left as is, and an empty one becomes an
        /// empty list.
        /// </summary>
        public void ValidateConsequences()
        {
            if (Consequences != null)
            {
                var normalized = Consequences
                    .GroupBy(x => x.LossTypeId)
                    .Select(y => y.First())
                    .Distinct().ToList();
                Consequences = normalized;

            }
        }

        /// <summary>
        /// Applies the same rule as ValidateConsequences, keyed on ProblemCategoryId, so a category
        /// listed twice ends up linked once.
        /// </summary>
        public void ValidateCategories()
        {
            if (Categories != null)
            {
                var normalized = Categories
                .GroupBy(x => x.ProblemCategoryId)
                .Select(y => y.First())
                .Distinct().ToList();
                Categories = normalized;
            }
        }
        /// <summary>
        /// Applies the same rule keyed on ProblemReasonId. The first row wins, so the fields of any
        /// later duplicate are dropped.
        /// </summary>
        public void ValidateReasons()
        {
            if (Reasons != null)
            {
                var normalized = Reasons
                    .GroupBy(x => x.ProblemReasonId)
                    .Select(y => y.First())
                    .Distinct().ToList();
                Reasons = normalized;
            }
        }

        /// <summary>
        /// Moves the deviation to a new status and keeps the status dates in step. Passing the
        /// current status returns early, so no date is refreshed.
        /// </summary>
        public void UpdateStatus(int status)
        {
            if (Status == status)
                return;

            switch (status)
            {
                // Going back to New restarts the timeline: New is stamped with the current time
                // and every later date is cleared.
                case (int)DeviationStatus.New:
                    StatusNewDate = DateTime.UtcNow;
                    StatusInProgressDate = null;
                    StatusImplementedDate = null;
                    StatusRejectedDate = null;
                    break;
                // Earlier dates are filled only when missing, so a deviation never marked New
                // still gets a New date. Reopening clears the Rejected date.
                case (int)DeviationStatus.InProgress:
                    StatusNewDate ??= DateTime.UtcNow;
                    StatusInProgressDate = DateTime.UtcNow;
                    StatusImplementedDate = null;
                    StatusRejectedDate = null;
                    break;
                // Example: from New with only StatusNewDate set, moving here keeps that date, sets
                // InProgress and Implemented to now, and clears Rejected.
                case (int)DeviationStatus.Implemented:
                    StatusNewDate ??= DateTime.UtcNow;
                    StatusInProgressDate ??= DateTime.UtcNow;
                    StatusImplementedDate = DateTime.UtcNow;
                    StatusRejectedDate = null;
                    break;
                // Rejecting stamps only its own date and keeps the earlier ones, so the path taken
                // before rejection stays recorded.
                case (int)DeviationStatus.Rejected:
                    StatusRejectedDate = DateTime.UtcNow;
                    break;
            }
            // Reached for every status other than the current one, including any value matched by
            // no case, which changes no date.
            Status = status;

        }

        #region "Not persisted in database"
        /// <summary>
        /// [NotMapped] keeps ProblemReasons, Files and ImageUrl out of the database mapping.
        /// </summary>
        [NotMapped]
        public List<int> ProblemReasons { get; set; }
        [NotMapped]
        public List<FileInfo> Files { get; set; }
        [NotMapped]
        public string ImageUrl { get; set; }

        public int ActionListCount { get; set; }
        public ICollection<DeviationComment> Comments { get; set; }
        public ICollection<BoardTask> Tasks { get; set; }
        public ICollection<DeviationTypeFieldValue> CustomFields { get; set; }
        public ICollection<DeviationAttachment> Attachments { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public double? AccuracyInMeters { get; set; }
        public bool IsAnonymous { get; set; }
        #endregion "Not persisted in database"

    }
}
