/*
 * Describes an asset together with the user's role on it, plus its parent, business unit, level
 * and sort order. It implements ISortableAssetTreeItem for use with AssetTreeSorter.
 */
namespace PelneNo.Model.Assets
{
    public class AssetWithRole: ISortableAssetTreeItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int? ParentId { get; set; }
        public int? BusinessUnitId { get; set; }

        public int? Level { get; set; }
        public int? SortOrder { get; set; }
        public AssetRoleType AssetRole { get; set; }

        /// <summary>
        /// Yields, for example, "Id=5, Level=2, SortOrder=1, ParentId=3". ParentId is appended only
        /// when it has a value, and a null Level or SortOrder prints as empty.
        /// </summary>
        public override string ToString()
        {
            var res = $"Id={Id}, Level={Level}, SortOrder={SortOrder}";
            if (ParentId.HasValue)
            {
                res = $"{res}, ParentId={ParentId.Value}";
            }
            return res;
        }
    }
}
