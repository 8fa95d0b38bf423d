/*
 * Pairs a publish state with whether it can be republished.
 */
namespace PelneNo.Model.Learning
{
    public class PublishStatus
    {
        public PublishStatus()
        {
        }

        public bool CanRepublish { get; set; }
        public PublishState Status { get; set; }
    }
}
