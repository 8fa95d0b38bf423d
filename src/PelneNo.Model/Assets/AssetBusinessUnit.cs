/*
 * Flattens an Asset and, optionally, its business unit into one object for output. It copies the
 * asset's identity, hierarchy, type and external fields, and takes language and user licences from
 * the business unit. The source Asset is kept in AssetDb but left out of JSON.
 */
using Newtonsoft.Json;

namespace PelneNo.Model.Assets
{
    public class AssetBusinessUnit
    {
        public AssetBusinessUnit()
        {
        }

        /// <summary>
        /// The asset must be non-null because every field is read from it. Language and
        /// UserLicenses are copied only when a business unit is passed; otherwise they stay null.
        /// </summary>
        public AssetBusinessUnit(Asset asset, BusinessUnit bUnit = null)
        {
            this.Id = asset.Id;
            this.ParentId = asset.ParentId;
            this.CustomerId = asset.CustomerId;
            this.Name = asset.Name;
            this.Description = asset.Description;
            this.AssetType = asset.AssetType;
            this.ProjectId = asset.ProjectId;
            this.ExternalId = asset.ExternalId;
            this.ExternalName = asset.ExternalName;
            this.BusinessUnitId = asset.BusinessUnitId;
            if (bUnit != null)
            {
                this.Language = bUnit.Language;
                this.UserLicenses = bUnit.UserLicenses;
            }
            this.Level = asset.Level;
            this.SortOrder = asset.SortOrder;
            this.AssetDb = asset;
        }

        /// <summary>
        /// A one-argument call binds to this constructor rather than the optional-parameter one,
        /// since C# prefers the overload without defaulted parameters. It passes the asset's own
        /// BusinessUnit, so if that is null, Language and UserLicenses stay null.
        /// </summary>
        public AssetBusinessUnit(Asset asset) : this(asset, asset.BusinessUnit)
        {
        }

        public int Id { get; set; }
        public int? ParentId { get; set; }
        public int CustomerId { get; set; }
        public int? Level { get; set; }
        public int? SortOrder { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public GroupType AssetType { get; set; }
        public int? ProjectId { get; set; }
        public string ExternalId { get; set; }
        public string ExternalName { get; set; }
        public int? BusinessUnitId { get; set; }
        public string Language { get; set; }
        public int? UserLicenses { get; set; }
        /// <summary>
        /// Neither constructor sets UsersCount, so it stays 0 until assigned.
        /// </summary>
        public int UsersCount { get; set; }
        /// <summary>
        /// The private setter means only the constructor sets AssetDb.
        /// </summary>
        [JsonIgnore]
        public Asset AssetDb { get; private set; }
    }
}
