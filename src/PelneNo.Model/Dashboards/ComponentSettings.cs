/*
 * Pairs a component id with its settings, which are stored as a string.
 */
namespace PelneNo.Model.Dashboards
{
    public class ComponentSettings
    {
        public int Id { get; set; }

        public string Settings { get; set; }
	}
}
