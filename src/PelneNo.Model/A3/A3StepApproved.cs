/*
 * Carries an approval flag for one step id, with an optional A3Id.
 */
namespace PelneNo.Model.A3
{
    public class A3StepApproved
    {
        public int? A3Id { get; set; }
        public int A3StepId { get; set; }
        public bool IsApproved { get; set; }
    }
}
