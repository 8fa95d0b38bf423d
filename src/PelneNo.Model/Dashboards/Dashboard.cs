/*
 * Describes one dashboard owned by a customer and tied to an asset. It holds a title, a
 * description, public and deleted flags, a settings string, created and modified audit fields, and
 * a collection of pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using PelneNo.Model.Assets;
using PelneNo.Model.Authorization;
using PelneNo.Model.Customers;

namespace PelneNo.Model.Dashboards
{
	public class Dashboard : ICreatedBy, IModifiedBy
	{
		/// <summary>
		/// Starts with an empty page list, so a new dashboard can take pages right away; the setter
		/// can still replace the list.
		/// </summary>
		public Dashboard()
		{
			Pages = new List<DashboardPage>();
		}

        public int Id { get; set; }
        public int AssetId { get; set; }

        public Asset Asset { get; set; }
        public bool IsPublic { get; set; }

        public int CustomerId { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }

		[Obsolete("Should only be used for Dashboard that acts as templates")]
		public bool Published { get; set; }

		public bool IsDeleted { get; set; }

		public string Settings { get; set; }

		// createdInfo
		public DateTime CreatedDate { get; set; }
		public string CreatedByUserId { get; set; }
		public string CreatedByUser { get; set; }
		public string CreatedByUserDisplayName { get; set; }

        // updatedInfo
		public DateTime LastModified { get; set; }
		public string LastModifiedByUserId { get; set; }
		public string LastModifiedByUser { get; set; }
		public string LastModifiedByUserDisplayName { get; set; }
		public ICollection<DashboardPage> Pages { get; set; }

        /// <summary>
        /// NotMapped keeps this out of the database mapping. Its value is only what code assigns in
        /// memory.
        /// </summary>
        [NotMapped]
        public UserAccessLevel UserAccess { get; set; }
    }
}
