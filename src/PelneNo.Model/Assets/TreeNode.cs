/*
 * Generic tree node holding an item, a user count and child nodes, which AssetBusinessTree
 * specialises for AssetBusinessUnit items.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Assets
{
	public class TreeNode<T>
	{
		public T Item { get; set; }
		public virtual int NumberOfUsers { get; set; }
		public List<TreeNode<T>> Children { get; set; }
		public bool IsCollapsed { get; set; }
	}

	public class AssetBusinessTree : TreeNode<AssetBusinessUnit>
	{
		/// <summary>
		/// Starts with an empty child list, so children can be added at once, and starts collapsed.
		/// </summary>
		public AssetBusinessTree()
		{
			Children = new List<TreeNode<AssetBusinessUnit>>();
			IsCollapsed = true;
		}
	}
}
