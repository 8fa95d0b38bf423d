/*
 * Models one A3 record: its title, status, links to an asset, suggestion, deviation, template and
 * project, audit fields and a collection of versions. Two constructors start it from an
 * improvement suggestion or a deviation and fill in customer, audit fields, status and a first
 * version with default steps. The other two copy a few fields from request objects and leave the
 * rest at their defaults. UpdateStatus sets the Status string and, for the known phase names,
 * keeps the five phase timestamps in line with it: earlier phases get a date and later ones are
 * cleared.
 */
using PelneNo.Model.Assets;
using PelneNo.Model.Extensions;
using PelneNo.Model.Users;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace PelneNo.Model.A3
{
    public class A3 : IModifiedBy, ICreatedBy, IOwnedBy
    {
        /// <summary>
        /// Every other constructor chains here, so Versions is a non-null empty list before any
        /// version is added.
        /// </summary>
        public A3()
       {
            Versions = new List<A3Version>();
       }

        public A3(ImprovementSuggestion suggestion, UserInfo currentUserInfo) : this()
        {
            ImprovementSuggestionId = suggestion.Id;
            // This requires the suggestion to have a customer id, because reading Value of an
            // empty nullable throws InvalidOperationException before the rest of the object is
            // filled.
            CustomerId = suggestion.CustomerId.Value;
            AssetId = suggestion.AssetId;
            Title = suggestion.Text.Left(255);
            Status = A3State.New.ToString();

            CreatedDate = DateTime.UtcNow;
            CreatedByUserId = currentUserInfo.UserId;
            CreatedByUser = currentUserInfo.FullName;
            CreatedByUserDisplayName = currentUserInfo.ScreenName;
            LastModified = DateTime.UtcNow;
            LastModifiedByUserId = currentUserInfo.UserId;
            LastModifiedByUser = currentUserInfo.FullName;
            LastModifiedByUserDisplayName = currentUserInfo.ScreenName;

            // The version is built with 1 as its first argument and gets its default steps before
            // it is added, so an A3 made this way starts with exactly one version.
            var version = new A3Version(1, currentUserInfo);
            version.CreateDefaultSteps(currentUserInfo);
            Versions.Add(version);
        }

        public A3(Deviation deviation, UserInfo currentUserInfo) : this()
        {
            DeviationId = deviation.Id;
            CustomerId = deviation.CustomerId;
            AssetId = deviation.AssetId;
            Title = deviation.Text.Left(255);
            Status = A3State.New.ToString();

            CreatedDate = DateTime.UtcNow;
            CreatedByUserId = currentUserInfo.UserId;
            CreatedByUser = currentUserInfo.FullName;
            CreatedByUserDisplayName = currentUserInfo.ScreenName;
            LastModified = DateTime.UtcNow;
            LastModifiedByUserId = currentUserInfo.UserId;
            LastModifiedByUser = currentUserInfo.FullName;
            LastModifiedByUserDisplayName = currentUserInfo.ScreenName;

            var version = new A3Version(1, currentUserInfo);
            version.CreateDefaultSteps(currentUserInfo);
            Versions.Add(version);
        }

        /// <summary>
        /// Only asset, title, category, template and the customized-group flag are copied.
        /// CustomerId, Status, the audit fields and the phase dates keep their defaults (0, null,
        /// DateTime.MinValue), and Versions stays empty.
        /// </summary>
        public A3(NewA3 newA3) : this()
        {
            AssetId = newA3.AssetId;
            Title = newA3.Title;
            CategoryId = newA3.CategoryId;
            A3TemplateId = newA3.TemplateId;
            HasCustomizedGroup = newA3.HasCustomizedGroup;
        }

        /// <summary>
        /// This works like the NewA3 constructor but also copies the goal and the suggestion and
        /// deviation links.
        /// </summary>
        public A3(A3CreateFromTemplate template) : this()
        {
            AssetId = template.AssetId;
            Title = template.Title.Left(255);
            CategoryId = template.CategoryId;
            Goal = template.Goal;
            A3TemplateId = template.A3TemplateId;
            ImprovementSuggestionId = template.ImprovementSuggestionId;
            DeviationId = template.DeviationId;
            HasCustomizedGroup = template.HasCustomizedGroup;
        }

        public string Style { get; set; }
        public string Description { get; set; }

        public int Id { get; set; }
        public bool HasCustomizedGroup { get; set; }
        public bool IsDeleted { get; set; }

        public string Title { get; set; }
        public string Status { get; set; }
        public int? CategoryId { get; set; }
        public A3Category Category { get; set; }
        public string Goal { get; set; }
        public ICollection<A3Attachment> Attachments { get; set; }


        // created
        public DateTime CreatedDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUser { get; set; }
        public string CreatedByUserDisplayName { get; set; }

        // owner
        public string OwnerUserId { get; set; }
        public string Owner { get; set; }
        public string OwnerDisplayName { get; set; }

        // last modified
        public DateTime LastModified { get; set; }
        public string LastModifiedByUserId { get; set; }
        public string LastModifiedByUser { get; set; }
        public string LastModifiedByUserDisplayName { get; set; }

        public int? AssetId { get; set; }
        public Assets.Asset Asset { get; set; }
        public int CustomerId { get; set; }
        public int? ImprovementSuggestionId { get; set; }
        public int? DeviationId { get; set; }
        public int? A3TemplateId { get; set; }

        public int AttachmentCount { get; set; }
        /// <summary>
        /// NotMapped keeps LinkCount, and PreviewUrl below, out of the database mapping, so these
        /// values live only on the in-memory object.
        /// </summary>
        [NotMapped]
        public int LinkCount { get; set; }

        public bool IsPrivate { get; set; }

        public DateTime? StatusPlannedDate { get; set; }
        public DateTime? StatusDoDate { get; set; }
        public DateTime? StatusCheckDate { get; set; }
        public DateTime? StatusActDate { get; set; }
        public DateTime? StatusCompletionDate { get; set; }
    
        [Obsolete]
        public Project Project { get; set; }
        public A3ProjectInfo A3Project { get; set; }
        [Obsolete]
        public int? ProjectId { get; set; }
        public int? A3ProjectId { get; set; }

        public A3Template A3Template { get; set; }

        public ICollection<A3Version> Versions { get; set; }

        public ICollection<BoardTask> BoardTasks { get; set; }

        [NotMapped]
        public string PreviewUrl { get; set; }

        /// <summary>
        /// The date rules match the status name without regard to case, but the string is stored
        /// exactly as passed, so "plan" stamps the Plan date and leaves Status as "plan".
        /// </summary>
        public void UpdateStatus(string status)
        {
            // An unchanged status returns without touching any dates. The comparison is
            // case-sensitive, so passing "Plan" when Status is "PLAN" still runs the switch and
            // restamps StatusPlannedDate.
            if (Status == status)
            {
                return;
            }
                        
            // ToUpper uses the current culture. A null status that differs from Status throws
            // NullReferenceException here.
            var allStatus = status.ToUpper();
            switch (allStatus)
            {
                case "NEW": //start new
                    StatusPlannedDate = default(DateTime?);
                    StatusDoDate = default(DateTime?);
                    StatusCheckDate = default(DateTime?);
                    StatusActDate = default(DateTime?);
                    StatusCompletionDate = default(DateTime?);
                    break;
                // Entering a phase always restamps that phase's own date and clears every later
                // one, so moving back from CHECK to PLAN drops the Do and Check dates.
                case "PLAN":
                    StatusPlannedDate = DateTime.UtcNow;
                    StatusDoDate = default(DateTime?);
                    StatusCheckDate = default(DateTime?);
                    StatusActDate = default(DateTime?);
                    StatusCompletionDate = default(DateTime?);
                    break;
                case "DO":
                    // ??= keeps an earlier phase date that is already set and fills only a missing
                    // one. Jumping from NEW straight to DO therefore gives planned and do dates a
                    // few ticks apart, because each DateTime.UtcNow is read separately.
                    StatusPlannedDate ??= DateTime.UtcNow;
                    StatusDoDate = DateTime.UtcNow;
                    StatusCheckDate = default(DateTime?);
                    StatusActDate = default(DateTime?);
                    StatusCompletionDate = default(DateTime?);
                    break;
                case "CHECK":
                    StatusPlannedDate ??= DateTime.UtcNow;
                    StatusDoDate ??= DateTime.UtcNow;
                    StatusCheckDate = DateTime.UtcNow;
                    StatusActDate = default(DateTime?);
                    StatusCompletionDate = default(DateTime?);
                    break;
                case "ACT":
                    StatusPlannedDate ??= DateTime.UtcNow;
                    StatusDoDate ??= DateTime.UtcNow;
                    StatusCheckDate ??= DateTime.UtcNow;
                    StatusActDate = DateTime.UtcNow;
                    StatusCompletionDate = default(DateTime?);
                    break;
                // CLOSED fills any gaps among the four earlier dates and stamps the completion
                // date.
                case "CLOSED":
                    StatusPlannedDate ??= DateTime.UtcNow;
                    StatusDoDate ??= DateTime.UtcNow;
                    StatusCheckDate ??= DateTime.UtcNow;
                    StatusActDate ??= DateTime.UtcNow;
                    StatusCompletionDate = DateTime.UtcNow;
                    break;
                // An unrecognized status leaves all dates as they were but is still stored below.
                default:
                    break;
            }

            Status = status;
        }
    }
}
