/*
 * Stores an API client registration with its enabled flag and timestamps, linked to customers
 * through the Customers collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace PelneNo.Model.Authorization
{
	public class ApiClient
	{

		public int Id { get; set; }
		public bool Enabled { get; set; }
		public string ClientId { get; set; }
		public string ClientName { get; set; }
		public DateTime Created { get; set; }
		public DateTime? Updated { get; set; }

		/// <summary>
		/// Not mapped to storage. Reading returns the first customer, or null when there is no
		/// collection. Assigning creates the list if needed and replaces its contents with the one
		/// value, adding it even when it is null.
		/// </summary>
		[NotMapped]
		public Customer Customer
		{
			get
			{
				if (Customers == null)
				{
					return null;
				}

				return Customers.FirstOrDefault();
			}
			set
			{
				if (Customers == null)
				{
					Customers = new List<Customer>();
				}

				if (Customers.Count > 0)
				{
					Customers.Clear();
				}

				Customers.Add(value);
			}
		}

		public virtual ICollection<Customer> Customers { get; set; }
	}
}
