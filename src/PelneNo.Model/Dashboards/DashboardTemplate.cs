/*
 * A reusable dashboard blueprint for a customer. It holds a title, a description, a deleted flag,
 * a settings string, audit fields and template pages. Unlike Dashboard, it has no asset, public
 * flag or user access.
 */
using System;
using System.Collections.Generic;


using PelneNo.Model.Authorization;
using PelneNo.Model.Customers;

namespace PelneNo.Model.Dashboards
{
	public class DashboardTemplate : ICreatedBy, IModifiedBy
	{
		/// <summary>
		/// Pages starts as an empty list, so a new template can take pages at once.
		/// </summary>
		public DashboardTemplate()
		{
			Pages = new List<DashboardPageTemplate>();
		}

		public int Id { get; set; }

		public int CustomerId { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }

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
		public ICollection<DashboardPageTemplate> Pages { get; set; }
    }
}
