/*
 * Describes a customer's data source: its titles and labels, the value and date types its points
 * use, its elements and tags, and its created, modified and owner stamps. It implements IOwnedBy,
 * ICreatedBy and IModifiedBy, and ToString renders it as its id and title.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PelneNo.Model.KPI
{
    /// <summary>
    /// DataSource tells you where to find data points
    /// </summary>
    public class DataSource : IOwnedBy, ICreatedBy, IModifiedBy
    {
        public int Id { get; set; }
        public string Title { get; set; }     
        public string FeatureKey { get; set; } // internal application reference key
        public string Description { get; set; }     
        public string ObjectSource { get; set; }     
        /// <summary>
        /// Free text; nothing here checks its value.
        /// </summary>
        public string UnitOfTime { get; set; }
        public int CustomerId { get; set; }
        [Obsolete]
        public int? AssetId { get; set; }
        public string ValueLabel { get; set; } // business friendly label for value
        public string ValueType { get; set; } // 'text', 'numeric', 'date' etc.
        public string ValueUnit { get; set; } // '%'
        public string DateLabel { get; set; } // business friendly label for date
        public string DateType { get; set; }  // 'text', 'numeric', 'date' etc.        
        /// <summary>
        /// Only a flag; nothing in this class makes sure a date is supplied.
        /// </summary>
        public bool DateIsMandatory { get; set; }
        public bool IsDeleted { get; set; }

        public DateTime LastModified { get; set; }
        public string LastModifiedByUserId { get; set; }
        public string LastModifiedByUser { get; set; }
        public string LastModifiedByUserDisplayName { get; set; }

        public DateTime CreatedDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUser { get; set; }
        public string CreatedByUserDisplayName { get; set; }

        public string OwnerUserId { get; set; }
        public string Owner { get; set; }
        public string OwnerUserDisplayName { get; set; }

        /// <summary>
        /// Each DataSourceElement in this list points back to its source through DataSourceId.
        /// </summary>
        public List<DataSourceElement> Elements { get; set; }
        public List<DataSourceTag> Tags { get; set; }
        public string PrimaryInputSource { get; set; }

        /// <summary>
        /// Gives e.g. "12: Sales" for Id 12 and Title Sales; a null Title gives "12: ".
        /// </summary>
        public override string ToString()
        {
            return $"{this.Id}: {this.Title}";
        }
    }
}
