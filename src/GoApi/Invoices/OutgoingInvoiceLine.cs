/*
 * One line of an OutgoingInvoice, held in its OutgoingInvoiceLines list. Callers set the
 * description, dimension codes, quantity, prices, discount and VAT options, while the amounts,
 * sales accounts, VAT code and VAT rate have internal setters and are only read outside this
 * assembly.
 */
using System.ComponentModel.DataAnnotations;
using GoApi.Common;

namespace GoApi.Invoices
{
    public class OutgoingInvoiceLine : Core.DataObject
    {
        [Key]
        public long? Id { get; internal set; }
        public string Description { get; set; }
        public string ProjectCode { get; set; }
        public string DepartmentCode { get; set;}
        public string Dim1Code { get; set; }
        public string Dim2Code { get; set; }
        public string Dim3Code { get; set; }
        public string LocationCode { get; set; }
        /// <summary>
        /// Quantity, DiscountPercent, UnitPrice and UnitCost are nullable decimals, so null stays
        /// distinct from 0.
        /// </summary>
        public decimal? Quantity { get; set; }
        public decimal? DiscountPercent { get; set; }
        public string ProductCode { get; set; }

        /// <summary>
        /// Marked obsolete; it sits beside the nullable UnitOfMeasureCode enum that follows.
        /// </summary>
        [System.Obsolete]
        public string UnitOfMeasure { get; set; }
        public GoApi.Common.UnitOfMeasureCode? UnitOfMeasureCode { get; set; }
        public decimal TotalAmount { get; internal set; }
        public decimal NetAmount { get; internal set; }
        /// <summary>
        /// A plain int, so a line whose order is never set has SortOrder 0.
        /// </summary>
        public int SortOrder { get; set; }
        public VoucherLineType LineType { get; set; }        
        public bool? ExemptVat { get; set; }
        public VatReturnSpecification VatReturnSpecification { get; set; }
        public long? SalesPersonEmployeeCode { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? UnitCost { get; set; }
        public bool? IsDeleted { get; set; }
        public Accrual Accrual { get; set; }
        /// <summary>
        /// SalesAccount, VatExemptSalesAccount, VatCode and VatRate have internal setters and are
        /// only read by callers.
        /// </summary>
        public long? SalesAccount { get;  internal set; }
        public long? VatExemptSalesAccount { get;  internal set; }
        public string VatCode { get;  internal set; }
        public decimal? VatRate { get;  internal set; }
        public string ExternalImportLineReference { get; set; }
    }
}
