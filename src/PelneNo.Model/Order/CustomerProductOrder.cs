/*
 * Records a customer's order of a product: the names, a quantity, start and optional end dates, an
 * optional CustomPriceExVat, and nullable creation and last-modification audit fields.
 */
using System;

namespace PelneNo.Model.Order
{
    public class CustomerProductOrder : IModifiedBy, ICreatedNullableBy
    {
        public int Id { get; set; }

        public int CustomerId { get; set; }
        public int ProductId { get; set; }

        public string ProductPartName { get; set; }

        public string ProductName { get; set; }

        /// <summary>
        /// Defaults to 1 unless a value is set.
        /// </summary>
        public int Quantity { get; set; } = 1;

        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public double? CustomPriceExVat { get; set; }

        public string CreatedByUser { get; set; }
        public string CreatedByUserId { get; set; }
        public DateTime? CreatedDate { get; set; }

        public string LastModifiedByUser { get; set; }
        public string LastModifiedByUserId { get; set; }
        public DateTime LastModified { get; set; }
    }
}
