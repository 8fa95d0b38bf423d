/*
 * Builds a flat snapshot of a Deviation's scalar fields, without its navigations or collections.
 * The constructor copies values once, so later edits to the source Deviation do not reach the
 * copy. The copy has no status logic of its own.
 */
using System;

namespace PelneNo.Model
{
    public class DeviationInfo : ICanBeAnonymous
    {
        /// <summary>
        /// The argument must not be null, since every field is read from it. Navigations,
        /// collections, ExternalId, the obsolete category ids, the NotMapped values, and Latitude,
        /// Longitude and AccuracyInMeters are not copied.
        /// </summary>
        public DeviationInfo(Deviation deviation)
        {
            Id = deviation.Id;
            AssetId = deviation.AssetId;
            FollowUpAssetId = deviation.FollowUpAssetId;
            ProjectId = deviation.ProjectId;
            AreaId = deviation.AreaId;
            CustomerId = deviation.CustomerId;
            AttachmentCount = deviation.AttachmentCount;
            DueDate = deviation.DueDate;
            BoardTaskId = deviation.BoardTaskId;
            A3Id = deviation.A3Id;
            DeviationTypeId = deviation.DeviationTypeId;
            StatusModifiedDate = deviation.StatusModifiedDate;
            IsDeleted = deviation.IsDeleted;
            Severity = deviation.Severity;
            Status = deviation.Status;
            // IncidentDate is non-nullable on Deviation, so after construction it always holds a
            // value, even though the property here is nullable.
            IncidentDate = deviation.IncidentDate;
            EvaluationStatus = deviation.EvaluationStatus;
            EvaluationText = deviation.EvaluationText;
            Text = deviation.Text;
            Title = deviation.Title;
            OwnerUserId = deviation.OwnerUserId;
            Owner = deviation.Owner;
            OwnerDisplayName = deviation.OwnerDisplayName;
            LastModified = deviation.LastModified;
            LastModifiedByUser = deviation.LastModifiedByUser;
            LastModifiedByUserId = deviation.LastModifiedByUserId;
            CreatedDate = deviation.CreatedDate;
            CreatedByUserId = deviation.CreatedByUserId;
            CreatedByUser = deviation.CreatedByUser;
            CreatedByUserDisplayName = deviation.CreatedByUserDisplayName;
            StatusNewDate = deviation.StatusNewDate;
            StatusInProgressDate = deviation.StatusInProgressDate;
            StatusImplementedDate = deviation.StatusImplementedDate;
            StatusRejectedDate = deviation.StatusRejectedDate;
            ArchivedDate = deviation.ArchivedDate;
            // ActionListCount takes whatever value the Deviation holds at this moment; nothing
            // here recomputes it.
            ActionListCount = deviation.ActionListCount;
            // IsAnonymous is copied, so the snapshot reports the same anonymity as its source.
            IsAnonymous = deviation.IsAnonymous;
        }

        public int Id { get; set; }

        public int? AssetId { get; set; }
        public int? FollowUpAssetId { get; set; }
        public int? ProjectId { get; set; }
        public int? AreaId { get; set; }
        public int CustomerId { get; set; }
        public int AttachmentCount { get; set; }
        public DateTime? DueDate { get; set; }
        public int? BoardTaskId { get; set; }
        public int? A3Id { get; set; }
        public int? DeviationTypeId { get; set; }
        public DateTime? StatusModifiedDate { get; set; }
        public bool IsDeleted { get; set; }
        public int? Severity { get; set; }
        public int Status { get; set; }
        public DateTime? IncidentDate { get; set; }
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


        public int ActionListCount { get; set; }
        public bool IsAnonymous { get; set; }

    }
}
