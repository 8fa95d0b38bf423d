/*
 * Ties an attachment, by Id, to its A3 through A3Id.
 */
namespace PelneNo.Model.A3
{
    public class A3Attachment
    {
        public int Id { get; set; }
        public int A3Id { get; set; }
    }
}
