/*
 * Represents one asset in a user's access tree: its id, type, name, depth and child entries, plus
 * flags for whether the user has access and whether their role is viewer or owner.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Assets
{
    public class UserAssetAccess
    {
        public UserAssetAccess()
        {
            // Children starts empty so that tree building can add entries without null checks.
            Children = new List<UserAssetAccess>();
        }

        /// <summary>
        /// userAssets must be non-null. Only the first UserAsset with this AssetId is used; with no
        /// match, HasAccess, IsViewer and IsOwner all stay false.
        /// </summary>
        public UserAssetAccess(Asset asset, IList<UserAsset> userAssets) : this()
        {
            AssetId = asset.Id;
            AssetType = asset.AssetType;
            Name = asset.Name;

            var userAsset = userAssets.FirstOrDefault(a => a.AssetId == asset.Id);
            if (userAsset != null)
            {
                this.HasAccess = true;
                this.IsViewer = userAsset.AssetRole == AssetRoleType.Viewer;
                this.IsOwner = userAsset.AssetRole == AssetRoleType.Owner;
            }
        }

        public GroupType AssetType { get; set; }

        public int Level { get; set; }

        public int AssetId { get; set; }

        public string Name { get; set; }

        public bool HasAccess { get; set; }

        public bool IsViewer { get; set; }

        public bool IsOwner { get; set; }

        public AssetRoleType AssetRole { get; set; }

        public IList<UserAssetAccess> Children { get; set; }
    }
}
