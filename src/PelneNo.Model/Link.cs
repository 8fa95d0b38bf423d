/*
 * Extends BaseLink with an optional project id and an optional A3 id.
 */
namespace PelneNo.Model
{
    public class Link : Links.BaseLink
    {
        public int? ProjectId { get; set; }
        public int? A3Id { get; set; }
    }
}
