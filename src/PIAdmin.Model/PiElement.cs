/*
 * Holds one PI element with its attributes, categories and child elements, forming a tree that
 * Children flattens one level.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PIAdmin.Model
{
    /// <summary>
    /// PI element returned by a PI server
    /// </summary>
    public class PiElement
	{
        public PiElement()
        {
            // Starting empty lets sub-elements be added and Children read without a null check.
            Elements = new ObservableCollection<PiElement>();
        }

        public string WebId { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Path { get; set; }
        public string TemplateName { get; set; }
        public bool HasChildren { get; set; }
        public IList<PiAttribute> Attributes { get; set; }
        public IList<string> Categories { get; set; }
        public ObservableCollection<PiElement> Elements { get; set; }
        /// <summary>
        /// Builds a new list on each read, elements first, then attributes; null Attributes counts
        /// as empty, so two elements and three attributes give five items.
        /// </summary>
        public IList Children => Elements.Cast<object>().Concat(Attributes ?? new List<PiAttribute>()).ToList();
    }
}
