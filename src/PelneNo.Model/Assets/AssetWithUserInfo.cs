/*
 * Flat asset record carrying id, name, description, parent, business unit, level, sort order,
 * customer id, a system-asset flag and a count of users.
 */
namespace PelneNo.Model.Assets
{
    public class AssetWithUserInfo
    {
        public AssetWithUserInfo()
        {
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int? ParentId { get; set; }

        public int? BusinessUnitId { get; set; }

        public bool IsSystemAsset { get; set; }

        public int? Level { get; set; }

        public int? SortOrder { get; set; }

        public int CustomerId { get; set; }

        public int NumberOfUsers { get; set; }
    }
}
