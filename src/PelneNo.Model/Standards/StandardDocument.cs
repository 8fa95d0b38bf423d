/*
 * Data model for a standard document, annotated for both Newtonsoft JSON and Entity Framework
 * mapping. The template, content template and revisions navigations are left out of JSON. PdfUrl,
 * PreviewUrl and CurrentRevision are NotMapped, so they are not persisted and hold only what is
 * set in memory.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace PelneNo.Model.Standards
{
    public class StandardDocument
    {
        public Guid Id { get; set; }

        public Guid? TemplateId { get; set; }

        public Guid? ContentTemplateId { get; set; }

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

        public bool IsTemplate { get; set; }

        public List<StandardTag> Tags { get; set; }

        [JsonIgnore]
        public StandardTemplate Template { get; set; }

        /// <summary>
        /// Points at another StandardDocument, not at a StandardTemplate, and is matched by the
        /// nullable ContentTemplateId.
        /// </summary>
        [JsonIgnore]
        public StandardDocument ContentTemplate { get; set; }

        [NotMapped]
        public string PdfUrl { get; set; }

        [NotMapped]
        public string PreviewUrl { get; set; }

        /// <summary>
        /// Not persisted. The stored history is in Revisions, which is kept out of JSON, so this
        /// property is how a revision travels with the document.
        /// </summary>
        [NotMapped]
        public StandardRevision CurrentRevision { get; set; }

        [JsonIgnore]
        public ICollection<StandardRevision> Revisions { get; set; }

    }
}
