/*
 * Ties a user to an asset by AssetId, together with the role held there.
 */
namespace PelneNo.Model.Assets
{
    public class UserAsset
    {
        public int AssetId { get; set; }
        public AssetRoleType AssetRole { get; set; }
    }
}
