/*
 * Wraps a list of deviation table rows; the list starts null.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Deviations.Query
{
    public class DeviationTableValues
    {
        public List<DeviationTableValue> Values { get; set; }
    }
}
