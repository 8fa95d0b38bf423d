/*
 * Flattens an A3 template and its optional asset and category into a view that carries plain
 * names.
 */
using PelneNo.Model.Assets;
using PelneNo.Model.Dashboards;
using PelneNo.Model.Users;
using System;

namespace PelneNo.Model.A3
{
    public class A3TemplateInfo
    {
        /// <summary>
        /// The a3 argument must be non-null, and a null asset or category gives a null AssetName or
        /// Category. CategoryId is not copied, so the category name shows only when a category
        /// object is passed. LastModifiedByUserDisplayName has no counterpart on A3Template and
        /// stays null.
        /// </summary>
        public A3TemplateInfo(A3Template a3, Asset asset, A3Category category)
        {
            Id = a3.Id;
            AssetId = a3.AssetId;
            Category = category?.Name;
            AssetName = asset?.Name;
            Name = a3.Name;
            Description = a3.Description;
            CreatedDate = a3.CreatedDate;
            CreatedByUserId = a3.CreatedByUserId;
            CreatedByUser = a3.CreatedByUser;
            CreatedByUserDisplayName = a3.CreatedByUserDisplayName;
            LastModified = a3.LastModified;
            LastModifiedByUserId = a3.LastModifiedByUserId;
            LastModifiedByUser = a3.LastModifiedByUser;
            PublishStatus = a3.PublishStatus;
            PublishDate = a3.PublishDate;
        }
        public int Id { get; set; }
        public int? AssetId { get; set; }
        public string AssetName { get; set; }
        public PublishState PublishStatus { get; set; }
        public DateTime? PublishDate { get; set; }

        public string Name { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }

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
    }
}
