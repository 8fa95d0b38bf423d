using System;
using System.ComponentModel.DataAnnotations;

namespace GoApi.Products
{
    /// <summary>
    /// Several fields here are set only inside this assembly (LastChanged, AvailableStock, VatCode
    /// and others), so callers can read them but not write them.
    /// </summary>
    public class Product : Core.DataObject
    {
        /// <summary>
        /// Nullable key with a public setter, unlike Location or Project, whose keys are set only
        /// inside this assembly.
        /// </summary>
        [Key] public long? Id { get; set; }

        /**
         * Product code
         */
        public string Code { get; set; }

        /**
         * The name of the product
         *
         * Example: "Bicycle"
         */
        public string Name { get; set; }

        public string Description { get; set; }

        /**
         * ID of the product group
         */
        public long? ProductGroupId { get; set; }

        /// <summary>
        /// Not nullable, so a product built without setting Type carries the enum's value 0.
        /// </summary>
        public ProductType Type { get; set; }

        /**
         * Product / service unit (e.g. "stk", "kg", "time")
         */
        [Obsolete]
        public string Unit { get; set; }

        /// <summary>
        /// Nullable, so leaving the unit code unset keeps it null instead of silently taking the
        /// enum's value 0.
        /// </summary>
        public Common.UnitOfMeasureCode? UnitOfMeasureCode { get; set; }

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
         * Product EAN code (also known as barcode)
         */
        public string Gtin { get; set; }

        /**
         * UTC datetime when product was last updated
         */
        public DateTimeOffset LastChanged { get; internal set; }

        /**
         * UTC datetime when product on hand was last updated
         */
        public DateTimeOffset? ProductsOnHandLastChanged { get; internal set; }

        /**
         * Current count of the product in the warehouse
         */
        public decimal? ProductsOnHand { get; set; }

        /// <summary>
        /// Settable only inside this assembly, unlike ProductsOnHand, so callers can write the
        /// on-hand count but can only read available stock.
        /// </summary>
        public decimal? AvailableStock { get; internal set; }

        /**
         * Whether the product is active
         */
        public bool? IsActive { get; set; }

        /*
         * Created from import journal id
         */
        public Guid? CreatedFromImportJournalId { get; internal set; }

        /**
         * VAT of Product
         */
        public string VatCode { get; internal set; }

        /// <summary>
        /// Both departments are nullable, so an unset department stays null rather than defaulting
        /// to the enum's value 0.
        /// </summary>
        public Common.AgricultureDepartment? SalesAccountAgricultureDepartment { get; set; }
        public Common.AgricultureDepartment? VatExampleSalesAccountAgricultureDepartment { get; set; }
    }
}
