/*
 * Members an asset tree item exposes for sorting: id, optional parent id, level and sort order.
 */
namespace PelneNo.Model.Assets {
    public interface ISortableAssetTreeItem {
        int Id { get; set; }
        int? ParentId { get; set; }
        int? Level { get; set; }
        int? SortOrder { get; set; }
    }
}
