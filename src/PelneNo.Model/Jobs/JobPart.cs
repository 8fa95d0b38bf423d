/*
 * One part of a job: its owning job id, name, part type text, config string and enabled flag.
 */
namespace PelneNo.Model.Jobs
{
    public class JobPart
    {
        public int Id { get; set; }
        public int JobId { get; set; }
        public string Name { get; set; }
        public string JobPartType { get; set; }
        public string Config { get; set; }
        public bool Enabled { get; set; }
    }
}
