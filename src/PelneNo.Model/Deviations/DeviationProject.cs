/*
 * Carries the new project text for the deviation with the given id.
 */
namespace PelneNo.Model.Deviations
{
    public class DeviationProject
    {
        public int DeviationId { get; set; }
        public string NewProject { get; set; }
    }
}
