/*
 * Wraps a list of ImprovementTableValue rows; the list starts null.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Improvement.Query
{
    public class ImprovementTableValues
    {
        public List<ImprovementTableValue> Values { get; set; }
    }
}
