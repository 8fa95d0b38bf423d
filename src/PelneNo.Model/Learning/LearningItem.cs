using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;


namespace PelneNo.Model.Learning
{
    public class LearningItem : ICreatedBy, IModifiedBy
    {
        /// <summary>
        /// New items default to English. A value set after construction replaces it.
        /// </summary>
        public LearningItem()
        {
            Language = "en";
        }
        public bool IsDeleted { get; set; }
        public int? LearningMaterialId { get; set; } // the material I belong to      
        public int Id { get; set; }
        public string ExternalId { get; set; }
        public string FeatureKey { get; set; } // optional      
        public int CustomerId { get; set; }
        public PublishState PublishStatus { get; set; }
        public DateTime? PublishDate { get; set; }
        public string Language { get; set; } // eg. "en", "no"      
        public LearningItemType ItemType { get; set; }
        public string Title { get; set; } // the title of lesson or image  
        /// <summary>
        /// LearningSummary and LearningMaterialStatsSummary order chapters by this value and pages
        /// by ParentSortOrder.
        /// </summary>
        public int SortOrder { get; set; } // my position among my peers              
        public int? ParentId { get; set; }  // if null, I'm a chapter of the learning material          
        public int ParentSortOrder { get; set; } // my position within my parent
        public DateTime CreatedDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUser { get; set; }
        public string CreatedByUserDisplayName { get; set; }
        public string LastModifiedByUser { get; set; }
        public string LastModifiedByUserId { get; set; }
        public DateTime LastModified { get; set; }      
        public string LastModifiedByUserDisplayName { get; set; }

        /// <summary>
        /// Not stored. LearningSummary fills it with a chapter's pages ordered by ParentSortOrder.
        /// Otherwise it stays null.
        /// </summary>
        [NotMapped]
        public List<LearningItem> Pages { get; set; }
        public ICollection<LearningItemSection> Sections { get; set; }
    }
}
