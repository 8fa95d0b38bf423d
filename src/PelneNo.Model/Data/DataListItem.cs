/*
 * One entry of a data list. It holds the parent list's id, a name, an identifier, a style, a sort
 * position, a deleted flag and its translations.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PelneNo.Model.Data
{
    public class DataListItem
    {
        public DataListItem()
        {

        }

        public int Id { get; set; }
        public int DataListId { get; set; }
        public string Name { get; set; }
        public string Identifier { get; set; }
        public string Style { get; set; }
        public int SortOrder {get; set;}
        public bool IsDeleted { get; set;}


        /// <summary>
        /// The empty constructor does not set this, so it stays null until it is assigned or
        /// loaded.
        /// </summary>
        public List<DataListItemTranslation> DataListItemTranslations { get; set;}
    }
}
