/*
 * Data model for one revision of a standard document, with audit fields and a back-reference to
 * its document that is kept out of JSON. Json, TemplateJson, IsTemplate, the URLs and DocumentName
 * are NotMapped, so they are not persisted. TemplateId is derived from the document rather than
 * stored.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace PelneNo.Model.Standards
{
    public class StandardRevision
    {
        public Guid Id { get; set; }

        public int CustomerId { get; set; }

        public Guid DocumentId { get; set; }

        public int RevisionNumber { get; set; }

        public string Name { get; set; }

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
        public string TemplateJson { get; set; }

        /// <summary>
        /// Read-only and derived. Document is JsonIgnore'd, but Newtonsoft still serializes this
        /// getter, so output carries the template id without the document.
        /// </summary>
        [NotMapped]
        public string TemplateId
        {
            get
            {
                // Returns null when Document is not loaded or has no TemplateId. Both cases are
                // caught here because of the null-conditional access.
                if (Document?.TemplateId == null)
                {
                    return null;
                }
                // Otherwise returns the Guid as text in its default hyphenated form.
                return Document.TemplateId.ToString();
            }
        }

        /// <summary>
        /// NotMapped here, unlike StandardDocument, where IsTemplate is a stored column.
        /// </summary>
        [NotMapped]
        public bool IsTemplate { get; set; }

        [JsonIgnore]
        public StandardDocument Document { get; set; }

        [NotMapped]
        public string PdfUrl { get; set; }

        [NotMapped]
        public string PreviewUrl { get; set; }

        [NotMapped]
        public string DocumentName { get; set; }
    }
}
