/*
 * Holds a learning material's text, language, publish state and image, with created and modified
 * stamps. ImageUrl and IsExternal are not stored.
 */
using PelneNo.Model.Document;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace PelneNo.Model.Learning
{
	public class LearningMaterial : ICreatedBy, IModifiedBy
	{
		public bool IsDeleted { get; set; }
		public int Id { get; set; }
		public string ExternalId { get; set; }
		public string FeatureKey { get; set; }      
		public int CustomerId { get; set; }        
		public string Language { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
        public PublishState PublishStatus { get; set; }
        public DateTime? PublishDate { get; set; }
        public DateTime CreatedDate { get; set; }
		public string CreatedByUserId { get; set; }
		public string CreatedByUser { get; set; }
		public string CreatedByUserDisplayName { get; set; }
		public string LastModifiedByUser { get; set; }
		public string LastModifiedByUserId { get; set; }
		public DateTime LastModified { get; set; }
		public string LastModifiedByUserDisplayName { get; set; }
		public string ImageId { get; set; }
		public FileInfo Image { get; set; }

		/// <summary>
		/// Not mapped, so it stays null unless the caller sets it.
		/// </summary>
		[NotMapped]
		public string ImageUrl { get; set; }
		[NotMapped]
		public bool IsExternal 
		{ 
			get
			{
				// True only when PublishStatus is Public; every other state gives false.
				if (PublishStatus == PublishState.Public) {
					return true;
				}
				return false;
			} 
		}

	}
}
