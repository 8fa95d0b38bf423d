/*
 * Carries the fields of one element attribute as the PI Web API returns them; CategoryNames has no
 * initializer, so it stays null unless the deserializer or a caller sets it.
 */
using System.Collections.Generic;

namespace PIAdmin.Model
{
    /// <summary>
    /// PI attribute of an element
    /// </summary>
    public class PiAttribute
    {
        public string WebId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Path { get; set; }
        public string Type { get; set; }
        public string DefaultUnitsName { get; set; }
        public string DataReferencePlugIn { get; set; }
        public IList<string> CategoryNames { get; set; }
    }
}
