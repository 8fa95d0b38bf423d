/*
 * Names a job type by its ClassName string.
 */
namespace PelneNo.Model.Jobs
{
    public class JobType
    {
        public string ClassName { get; set; }
    }
}
