/*
 * Models a reusable A3 template with its name, category, style, language, publish state and
 * template steps.
 */
using PelneNo.Model.Assets;
using PelneNo.Model.Dashboards;
using PelneNo.Model.Extensions;
using System;
using System.Collections.Generic;

namespace PelneNo.Model.A3
{
    public class A3Template : IModifiedBy, ICreatedBy
    {
        /// <summary>
        /// New templates default to "en" until Language is set.
        /// </summary>
        public A3Template()
        {
            Language = "en";
        }
        public int Id { get; set; }
        public string ExternalId { get; set; }
        public bool IsDeleted { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
        public A3Category Category { get; set; }
        public int? CategoryId { get; set; }

        public DateTime CreatedDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUser { get; set; }
        public string CreatedByUserDisplayName { get; set; }

        public DateTime LastModified { get; set; }
        public string LastModifiedByUserId { get; set; }
        public string LastModifiedByUser { get; set; }
        public int? AssetId { get; set; }

        public int CustomerId { get; set; }
        public string Style { get; set; }

        public ICollection<A3TemplateStep> Steps { get; set; }
        public bool? IncludeProjectInfo { get; set; }
        /// <summary>
        ///  "en"|"sv"
        /// </summary>
        public string Language { get; set; }

        public PublishState PublishStatus { get; set; }
        public DateTime? PublishDate { get; set; }
        public string PublishedByUserId { get; set; }
        public string PublishedByUser { get; set; }

        /// <summary>
        /// Only the descriptive settings are copied. Id, category, asset, customer, audit and
        /// publish fields keep their defaults, so PublishStatus is the enum's default value. Steps
        /// is a new empty list rather than the source's steps, so the steps must be added
        /// separately, for example from A3TemplateStep.Copy.
        /// </summary>
        public A3Template Copy()
        {
            return new A3Template()
            {
                Name = Name,
                Description = Description,
                Language = Language,
                Style = Style,
                IncludeProjectInfo = IncludeProjectInfo,
                Steps = new List<A3TemplateStep>()

            };
        }

        /// <summary>
        /// Projects the id, name and description into the short summary type.
        /// </summary>
        public A3TemplateShortInfo GetShortInfo()
        {
            return new A3TemplateShortInfo()
            {
                Id = Id,
                Name = Name,
                Description = Description
            };
        }
    }
}
