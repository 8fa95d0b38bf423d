/*
 * Holds one section of a learning item, linked by LearningItemId. A section has a type, an
 * optional title and url, content, a settings string, a sort position and an optional file. It
 * also carries created and modified stamps for ICreatedBy and IModifiedBy.
 */
using System;

namespace PelneNo.Model.Learning
{
	public class LearningItemSection : ICreatedBy, IModifiedBy
	{
		public bool IsDeleted { get; set; }
		public int LearningItemId { get; set; }
		public int Id { get; set; } 
		public string SectionType { get; set; }
		public string Title { get; set; } // optional
		public string Url { get; set; } // optional
		public string Content { get; set; }
		public string Settings { get; set; }
		public int SortOrder { get; set; }
		public string FileId { get; set; }
		public Document.FileInfo File { get; set; }
		public DateTime CreatedDate { get; set; }
		public string CreatedByUserId { get; set; }
		public string CreatedByUser { get; set; }
		public string CreatedByUserDisplayName { get; set; }
		public string LastModifiedByUser { get; set; }
		public string LastModifiedByUserId { get; set; }
		public DateTime LastModified { get; set; }
		public string LastModifiedByUserDisplayName { get; set; }
	}
}
