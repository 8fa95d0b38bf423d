/*
 * A loss type's title, description and unit, optional asset and sort order, a deleted flag, and
 * translations, which start null.
 */
using System.Collections.Generic;

namespace PelneNo.Model
{
    public class LossType
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Unit { get; set; }
        public int? AssetId { get; set; }
        public bool IsDeleted { get; set; }
        public int? SortOrder { get; set; }
        public ICollection<LossTypeTranslation> LossTypeTranslations { get; set; }
    }
}
