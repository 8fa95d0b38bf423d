/*
 * Groups a collection of categories under a single deviation id.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Deviations
{
    public class DeviationCategories
    {
        public int DeviationId { get; set; }
        public ICollection<DeviationCategory> Categories { get; set; }
    }
}
