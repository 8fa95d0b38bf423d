/*
 * Builds a read model of a DataList: its name, description, system flag and last-modified audit
 * fields, with each item turned into a DataListItemTranslated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PelneNo.Model.SystemEvents;

namespace PelneNo.Model.Data
{
    public class DataListTranslated : IModifiedBy
    {
        public DataListTranslated(DataList list)
        {
            Id = list.Id;
            Name = list.Name;
            Description = list.Description;
            IsSystemList = list.IsSystemList;
            LastModified = list.LastModified;
            LastModifiedByUser = list.LastModifiedByUser;
            LastModifiedByUserId = list.LastModifiedByUserId;
            // A null Items stays null. Otherwise each item maps to exactly one translated item in
            // the same order, so five items give five entries.
            Items = list.Items?.Select(x => new DataListItemTranslated(x)).ToList();
        }
        public int Id { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsSystemList { get; set; }


        public DateTime LastModified { get; set; }
        public string LastModifiedByUserId { get; set; }
        public string LastModifiedByUser { get; set; }

        public List<DataListItemTranslated> Items { get; set; }
    }
}
