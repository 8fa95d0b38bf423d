/*
 * Holds one asset record placed in a tree. ParentId and Parent link it to its parent asset, Level
 * and SortOrder position it, and Users lists its user links. Business unit, project and external
 * identifiers tie it to other records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using PelneNo.Model.Users;

namespace PelneNo.Model.Assets
{
	public class Asset : ISortableAssetTreeItem
	{
		[Required]
		public int Id { get; set; }
		public GroupType AssetType { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public bool IsDeleted { get; set; }
		public int? ParentId { get; set; }
		public Asset Parent { get; set; }
		public bool IsSystemAsset { get; set; }
		public int? Level { get; set; }
		public int? SortOrder { get; set; }
		public int CustomerId { get; set; }

		public int? BusinessUnitId { get; set; }
		public BusinessUnit BusinessUnit { get; set; }

		public int? ProjectId { get; set; }

		public string ExternalId { get; set; }
		public string ExternalName { get; set; }

		public List<UserAsset> Users { get; set; }
		
		/// <summary>
		/// Builds a debug string in which a null ParentId prints as empty. For example, Id 4 with
		/// no parent gives "Id=4, ParentId=, Type=" followed by the AssetType value.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Id={0}, ParentId={1}, Type={2}", Id, ParentId, AssetType);
		}
	}
}
