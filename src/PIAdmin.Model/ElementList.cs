using System.Collections.Generic;

namespace PIAdmin.Model
{
    /// <summary>
    /// List of PI elements
    /// </summary>
    public class ElementList
    {
        /// <summary>
        /// Items starts null because no list is created, so check before enumerating.
        /// </summary>
        public IList<PiElement> Items { get; set; }
	}
}
