using System;
using System.ComponentModel.DataAnnotations;

namespace GoApi.Products
{
    /// <summary>
    /// Shares many fields with Product, but here Unit is a plain string with no typed unit code and
    /// no Obsolete marking.
    /// </summary>
    public class ProductGroup : Core.DataObject
    {
        [Key] public long? Id { get; set; }


        /**
         * Product group code
         */
        public string Code { get; set; }


        /**
         * The name of the product group
         *
         * Example: "Bicycles"
         */
        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Not nullable, so a group built without setting Type carries value 0.
        /// </summary>
        public ProductType Type { get; set; }

        /**
         * Product / service unit (e.g. "stk", "kg", "time")
         */
        public string Unit { get; set; }

        /**
         * Product cost price per unit
         */
        public decimal? CostPrice { get; set; }

        /**
         * Product sales price per unit (excluding VAT)
         */
        public decimal? SalesPrice { get; set; }

        /**
         * Product sales account
         */
        public long? SalesAccount { get; set; }

        /**
         * VAT Exempt Product sales account
         */
        public long? VatExemptSalesAccount { get; set; }

        /**
         * UTC datetime when product group was last updated
         */
        public DateTimeOffset LastChanged { get; internal set; }

        /*
         * Created from import journal id
         */
        public Guid? CreatedFromImportJournalId { get; internal set; }
    }
}
