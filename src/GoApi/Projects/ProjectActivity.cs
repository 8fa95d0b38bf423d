/*
 * Activity attached to a project; ProjectCode and Name have internal setters, so callers set only
 * ActivityCode, IsBillable and HourlyRate.
 */
using System.ComponentModel.DataAnnotations;

namespace GoApi.Projects
{
    public class ProjectActivity : Core.DataObject
    {
        [Key] public long? Id { get; internal set; }

        public string ActivityCode { get; set; }
        public string ProjectCode { get; internal set; }
        public bool? IsBillable { get; set; }
        public decimal? HourlyRate { get; set; }
        public string Name { get; internal set; }
    }
}
