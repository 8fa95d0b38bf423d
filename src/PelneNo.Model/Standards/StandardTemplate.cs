/*
 * Data model for a standard template with audit fields, its owning customer and the documents
 * built on it. Both navigations are excluded from JSON. Json, PreviewUrl, the two reference flags
 * and RefTemplateId are NotMapped, so they are not persisted and must be filled in memory by
 * whoever loads the template.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace PelneNo.Model.Standards
{
    public class StandardTemplate
    {
        public Guid Id { get; set; }

        public int CustomerId { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public DateTime CreatedDate { get; set; }

        public string CreatedByUserId { get; set; }

        public string CreatedByUser { get; set; }

        public string CreatedByUserDisplayName { get; set; }

        public DateTime LastModified { get; set; }

        public string LastModifiedByUserId { get; set; }

        public string LastModifiedByUser { get; set; }

        public string LastModifiedByUserDisplayName { get; set; }

        public bool IsDeleted { get; set; }

        [NotMapped]
        public string Json { get; set; }

        [NotMapped]
        public string PreviewUrl { get; set; }

        [NotMapped]
        public bool IsReferencedByStandard { get; set; }

        [NotMapped]
        public bool IsBasedOnStandard { get; set; }

        /// <summary>
        /// Nullable, so the lack of a referenced template is null rather than an all-zero Guid.
        /// </summary>
        [NotMapped]
        public Guid? RefTemplateId { get; set; }

        [JsonIgnore]
        public Customer Customer { get; set; }

        [JsonIgnore]
        public ICollection<StandardDocument> Documents { get; set; }
    }
}
