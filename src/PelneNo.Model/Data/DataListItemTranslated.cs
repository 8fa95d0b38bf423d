/*
 * Copies a DataListItem into a read model that carries its translated labels. Style and IsDeleted
 * are not copied.
 */
using System.Collections.Generic;
using System.Linq;

using PelneNo.Model.Extensions;

namespace PelneNo.Model.Data
{
    public class DataListItemTranslated
    {
        public DataListItemTranslated(DataListItem item)
        {
            DataListId = item.DataListId;
            Id = item.Id;
            Name = item.Name;
            Identifier = item.Identifier;
            SortOrder = item.SortOrder;
            // Takes one label from each translation row, in the same order. A null translation
            // list leaves CustomLanguageLabels null, and an empty one gives an empty list. With
            // three translation rows, the list has three labels.
            CustomLanguageLabels = item.DataListItemTranslations?.Select(x => x.CustomLanguageLabel).ToList();
        }

        public int DataListId { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Identifier { get; set; }
        public int SortOrder { get; set; }

        public List<CustomLanguageLabelTranslation> CustomLanguageLabels { get; set; }
    }
}
