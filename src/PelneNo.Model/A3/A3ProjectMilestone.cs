/*
 * A named milestone that belongs to the A3 project given by A3ProjectId.
 */
namespace PelneNo.Model.A3
{
    public class A3ProjectMilestone
    {
        public int Id { get; set; }
        public int A3ProjectId { get; set; }
        public string Name { get; set; }
    }
}
