/*
 * Flattens an A3 and its related asset, template and category into one object of plain values,
 * with names in place of navigation objects.
 */
using PelneNo.Model.Assets;
using PelneNo.Model.Users;
using System;

namespace PelneNo.Model.A3
{
    public class A3Info
    {
        /// <summary>
        /// The a3 argument must be non-null, but asset, template and category may each be null. A
        /// null asset gives AssetName null and AssetType GroupType.Asset, and a null category gives
        /// Category null. A null template leaves A3TemplateId and A3TemplateName null, because the
        /// id is read from the template object and not from a3.A3TemplateId.
        /// </summary>
        public A3Info(A3 a3, Asset asset, A3Template template, A3Category category)
        {
            Id = a3.Id;
            AssetId = a3.AssetId;
            Category = category?.Name;
            ImprovementSuggestionId = a3.ImprovementSuggestionId;
            DeviationId = a3.DeviationId;
            AssetName = asset?.Name;
            AssetType = asset?.AssetType ?? GroupType.Asset;
            Title = a3.Title;
            Status = a3.Status;
            Goal = a3.Goal;

            CreatedDate = a3.CreatedDate;
            CreatedByUserId = a3.CreatedByUserId;
            CreatedByUser = a3.CreatedByUser;
            CreatedByUserDisplayName = a3.CreatedByUserDisplayName;

            LastModified = a3.LastModified;
            LastModifiedByUserId = a3.LastModifiedByUserId;
            LastModifiedByUser = a3.LastModifiedByUser;
            LastModifiedByUserDisplayName = a3.LastModifiedByUserDisplayName;

            OwnerDisplayName = a3.OwnerDisplayName;
            Owner = a3.Owner;
            OwnerUserId = a3.OwnerUserId;
            // PreviewUrl is unmapped on A3, so it carries only whatever was set on that in-memory
            // object before this copy.
            PreviewUrl = a3.PreviewUrl;

            if (template != null)
            {
                A3TemplateId = template.Id;
                A3TemplateName = template.Name;
            }

        }
        public int Id { get; set; }
        public int? AssetId { get; set; }
        public string AssetName { get; set; }
        public GroupType AssetType { get; set; }
        public int? A3TemplateId { get; set; }
        public string A3TemplateName { get; set; }
        public int CustomerId { get; set; }
        public int? ImprovementSuggestionId { get; set; }
        public int? DeviationId { get; set; }
        public string Title { get; set; }
        public string Status { get; set; }
        public string Category { get; set; }
        public string Goal { get; set; }

        // created
        public DateTime CreatedDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUser { get; set; }
        public string CreatedByUserDisplayName { get; set; }


        // last modified
        public DateTime LastModified { get; set; }
        public string LastModifiedByUserId { get; set; }
        public string LastModifiedByUser { get; set; }
        public string LastModifiedByUserDisplayName { get; set; }
        public string OwnerUserId { get; set; }
        public string Owner { get; set; }
        public string OwnerDisplayName { get; set; }

        public string PreviewUrl { get; set; }
    }
}
