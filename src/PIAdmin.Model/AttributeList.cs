/*
 * Wraps a list of PI attributes held under an Items property.
 */
using System.Collections.Generic;

namespace PIAdmin.Model
{
    public class AttributeList
    {
        public IList<PiAttribute> Items { get; set; }
        
    }
}
