/*
 * Reorders a flat asset list so that each item is followed by its descendants, depth-first, with
 * siblings kept in their input order. A shared list of added ids stops any item from being emitted
 * twice.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Assets
{
    public static class AssetTreeSorter
    {
        public static List<T> SortChildrenAfterParent<T>(List<T> assets)
            where T : ISortableAssetTreeItem
        {
            // A null list or one with fewer than two items is returned as-is, the same instance,
            // not a copy.
            if (assets == null || assets.Count < 2)
            {
                return assets;
            }

            // Loop and place each child after its parent in order to preserve the organisation order
            List<T> sortedList = new List<T>();
            List<int> alreadyAdded = new List<int>();
            // The first pass starts from roots, meaning items whose ParentId matches no Id in the
            // list, which includes null parents. For example, with input 4(parent 2), 3(parent 1),
            // 2(parent 1), 1(no parent), root 1 yields 1, 3, 2, 4.
            process(assets.Where(a => !assets.Any(p => p.Id == a.ParentId)).ToList(), sortedList, assets, alreadyAdded);
            // The second pass walks every item so that any item not reached from a root, such as
            // members of a parent cycle, is still output; items already added are skipped.
            process(assets, sortedList, assets, alreadyAdded);
            return sortedList;
        }

        private static void process<T>(List<T> assetsLoop, List<T> sortedList, List<T> allAssets, List<int> alreadyAdded)
            where T : ISortableAssetTreeItem
        {
            foreach (T asset in assetsLoop)
            {
                // Skipping ids already added drops duplicate ids and also stops the recursion from
                // looping on cycles.
                if (!alreadyAdded.Contains(asset.Id))
                {
                    sortedList.Add(asset);
                    alreadyAdded.Add(asset.Id);

                    List<T> children = allAssets.Where(a => a.ParentId == asset.Id).ToList();
                    if (children != null && children.Count > 0)
                    {
                        process(children, sortedList, allAssets, alreadyAdded);
                    }
                }
            }
        }
    }
}
