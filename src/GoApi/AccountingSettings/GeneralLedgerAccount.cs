/*
 * Holds one general ledger account as a data object. Id, LastChanged and
 * CreatedFromImportJournalId have internal setters, so callers outside the assembly can read them
 * but only set the other fields. Most values are nullable, so an unset field can be told apart
 * from zero or false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using GoApi.Common;
using GoApi.Core;

namespace GoApi.AccountingSettings
{
	public class GeneralLedgerAccount : DataObject
    {
        /// <summary>
        /// Key marks Id as the identifying property for code that reads DataAnnotations attributes.
        /// </summary>
        [Key]
        public long? Id { get; internal set; }
		public long? Code { get; set; }
		public AgricultureDepartment? AgricultureDepartment { get; set; }
		public string Name { get; set; }
		public string VatCode { get; set; }
        public VatReturnSpecification? VatReturnSpecification { get; set; }
        public bool? IsVatCodeLockedAfterPosting { get; set; }
		public string DepartmentCode { get; set; }
		public bool? IsDepartmentRequired { get; set; }
		public string ProjectCode { get; set; }
		public bool? IsProjectRequired { get; set; }
		public string CurrencyCode { get; set; }
		public bool? IsActive { get; set; }
        public DateTimeOffset LastChanged { get; internal set; }
        public Guid? CreatedFromImportJournalId { get; internal set; }
        public UnitOfMeasureCode? Unit1 { get; set; }
        public UnitOfMeasureCode? Unit2 { get; set; }
	}
}
