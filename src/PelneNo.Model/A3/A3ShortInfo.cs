/*
 * Carries an A3's id, its optional asset id and its title as a small summary.
 */
namespace PelneNo.Model.A3
{
    public class A3ShortInfo
    {
        public int A3Id { get; set; }
        public int? AssetId { get; set; }
        public string Title { get; set; }
    }
}
