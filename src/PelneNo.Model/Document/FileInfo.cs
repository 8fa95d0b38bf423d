/*
 * Describes one stored file: its identity, owning customer, name, sizes, URL and audit fields.
 * PreviewFileName, Name, MimeType and IsImage are computed on every read from FileName, Id,
 * HasPreview, FileExtension and ContentType, so those values must be set first. Id and FileName
 * carry [Required] for data-annotation validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace PelneNo.Model.Document
{
    public class FileInfo : IModifiedBy, ICreatedBy
    {
        public FileInfo()
        {
        }

        [Required]
        public string Id { get; set; }

        public int CustomerId { get; set; }

        [Required]
        public string FileName { get; set; }        

        /// <summary>
        /// When HasPreview is true the name gets a "tn_" prefix, so "plan.png" gives "tn_plan.png";
        /// otherwise FileName is returned unchanged.
        /// </summary>
        public string PreviewFileName
        {
            get
            {
                if (HasPreview)
                {
                    return "tn_" + FileName;
                }
                else
                {
                    return FileName;
                }
            }
        }

        /// <summary>
        /// Removes every occurrence of Id followed by a hyphen, so Id "a1" with "a1-plan.png" gives
        /// "plan.png"; FileName must not be null.
        /// </summary>
        public string Name { get { return FileName.Replace(Id + "-", ""); } }

        public string FileUrl { get; set; }

        public bool IsPublic { get; set; }

        public string ContentType { get; set; }

        public string FileExtension { get; set; }

        public string ETag { get; set; }

        public long FileSizeInBytes { get; set; }

        public bool HasPreview { get; set; }

        /// <summary>
        /// Stored separately from FileSizeInBytes; nothing in this class derives one size from the
        /// other.
        /// </summary>
        public long FileSizeInKb { get; set; }
        public bool IsDeleted { get; set; }

        public DateTime CreatedDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUser { get; set; }

		public DateTime LastModified { get; set; }
		public string LastModifiedByUserId { get; set; }
		public string LastModifiedByUser { get; set; }
	    

        /// <summary>
        /// ".jpg" and ".jpeg" map to "image/jpeg"; any other extension returns the stored
        /// ContentType.
        /// </summary>
        public string MimeType
        {
            get
            {
                if (FileExtension == ".jpg" || FileExtension == ".jpeg")
                {
                    return "image/jpeg";
                }
                else
                {
                    return ContentType;
                }
            }
        }

        /// <summary>
        /// FileExtension is lower-cased before the comparison, so ".PNG" counts as an image; a null
        /// extension throws.
        /// </summary>
        public bool IsImage
        {
            get
            {
                return new List<string> { ".jpeg", ".jpg", ".png" }.Any(ext => ext == FileExtension.ToLower());
            }
        }
    }
}
