/*
 * Holds an uploaded file's name and content type, with its content kept as a string.
 */
namespace PelneNo.Model.Diagram
{
    public class DiagramUploadFile
    {
        public string Name { get; set; }
        public string FileContent { get; set; }
        public string ContentType { get; set; }
    }
}
