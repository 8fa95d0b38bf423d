/*
 * Turns a flat asset list and a user's asset memberships into a depth-first flat list of
 * UserAssetAccess entries. It first builds a tree from assets with no ParentId, then walks it,
 * setting each entry's Level and skipping asset ids already listed.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Assets
{
    public static class AssetUserTree
    {
        public static IList<UserAssetAccess> GetUserAssetList(List<Asset> assets, IList<UserAsset> userAssets)
        {
            var userTreeAssets = BuildUserTree(assets, userAssets);
            var userAssetList = new List<UserAssetAccess>();

            // Flatten the list for flat UI
            foreach (var asset in userTreeAssets)
            {
                // Each root starts at level 0. Root entries keep the default Level of 0, and their
                // children get 1, grandchildren 2, and so on.
                BuildFlatAssetList(0, userAssetList, asset);
            }

            return userAssetList;
        }

        private static IList<UserAssetAccess> BuildUserTree(List<Asset> assets, IList<UserAsset> userAssets)
        {
            // Here we build the tree hierarchy
            return assets
                .Where(a => !a.ParentId.HasValue)
                .Select(currentAsset => BuildUserLeaf(null, currentAsset, assets, userAssets))
                .ToList();
        }

        private static UserAssetAccess BuildUserLeaf(UserAssetAccess parent, Asset currentAsset, List<Asset> allAssets, IList<UserAsset> userAssets)
        {
            // At the top call parent is null, so a new root entry is made. In recursive calls the
            // child entry already built is reused, and its children are added to it.
            var currentLeaf = parent ?? new UserAssetAccess(currentAsset, userAssets)
            {
                HasAccess = userAssets.Any(a => a.AssetId == currentAsset.Id)
            };

            var children = allAssets.Where(a => a.ParentId == currentAsset.Id);
            foreach (var child in children)
            {
                var childAsset = new UserAssetAccess(child, userAssets);
                currentLeaf.Children.Add(childAsset);

                BuildUserLeaf(childAsset, child, allAssets, userAssets);
            }

            return currentLeaf;
        }

        private static void BuildFlatAssetList(int level, IList<UserAssetAccess> list, UserAssetAccess asset)
        {
            // A root, or a child already added by its parent's loop, is not added twice; the check
            // compares AssetId.
            if (!list.Any(i => i.AssetId == asset.AssetId))
            {
                list.Add(asset);
            }

            level++;

            // Flatten the tree for flat UI
            foreach (var child in asset.Children)
            {
                // Each child is stamped with its parent's level plus one before it is recursed
                // into, so the level is set before that child's own children are visited.
                child.Level = level;
                if (!list.Any(i => i.AssetId == child.AssetId))
                {
                    list.Add(child);
                }

                BuildFlatAssetList(level, list, child);
            }
        }
    }
}
