/*
 * Project location with a name, code and active flag; only this library can set Id.
 */
using System.ComponentModel.DataAnnotations;

namespace GoApi.Projects
{
    public class Location : Core.DataObject
    {
        [Key] public long? Id { get; internal set; }

        public string Name { get; set; }
        public string Code { get; set; }
        public bool? IsActive { get; set; }
    }
}
