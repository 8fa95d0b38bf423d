/*
 * Holds a single integer Id as its only member.
 */
namespace PelneNo.Model.A3
{
    public class A3TemplatePublishOptions
    {
        public int Id { get; set; }
    }
}
