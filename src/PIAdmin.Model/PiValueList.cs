/*
 * Wraps a list of PI value readings under an Items property.
 */
using System.Collections.Generic;

namespace PIAdmin.Model
{
    public class PiValueList
    {
        public IList<PiValue> Items { get; set; }
    }
}
