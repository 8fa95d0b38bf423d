/*
 * A board task attachment that refers to a file info id string.
 */
namespace PelneNo.Model.Tasks
{
    public class BoardTaskAttachment
    {
        public string FileInfoId { get; set; }
    }
}
