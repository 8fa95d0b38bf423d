/*
 * A deviation type's id, title and description; its translations collection has no initializer and
 * starts null.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Deviations
{
    public class DeviationType
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public ICollection<DeviationTypeTranslation> DeviationTypeTranslations { get; set; }
    }
}
