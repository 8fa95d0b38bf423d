/*
 * A summary of a data list: name, description, system-list flag, feature key and last-modified
 * audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using PelneNo.Model.Data;
using PelneNo.Model.Extensions;
using PelneNo.Model.SystemEvents;

namespace PelneNo.Model.Data
{
    public class DataListInfo : IModifiedBy
    {
        public int Id { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsSystemList { get; set; }
        public string FeatureKey { get; set; }


        public DateTime LastModified { get; set; }
        public string LastModifiedByUserId { get; set; }
        public string LastModifiedByUser { get; set; }

        /// <summary>
        /// NotMapped, so ItemCount is not stored in the database. It stays 0 unless code fills it
        /// in, for example from a count of the list's items.
        /// </summary>
        [NotMapped]
        public int ItemCount { get; set;} 
    }
}
