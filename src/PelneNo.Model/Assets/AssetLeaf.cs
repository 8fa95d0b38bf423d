/*
 * Holds an asset's id, optional parent id and sort order.
 */
namespace PelneNo.Model.Assets
{
    public class AssetLeaf
    {
        public AssetLeaf()
        {
        }

        public int Id { get; set; }

        public int? ParentId { get; set; }

        public int SortOrder { get; set; }
    }
}
