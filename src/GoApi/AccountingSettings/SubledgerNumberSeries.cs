/*
 * Describes a numbered range tied to a general ledger account, for customers, suppliers or
 * employees. Every property has an internal setter, so callers read these objects and do not build
 * or edit them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using GoApi.Common;
using GoApi.Core;

namespace GoApi.AccountingSettings
{
    public class SubledgerNumberSeries : DataObject
    {
		[Key]
        public Guid Id { get; internal set; }
        public SubledgerNumberSeriesType Type { get; internal set; }
        /// <summary>
        /// Both bounds are inclusive, so FromInclusive 10000 and ToInclusive 19999 cover 10000
        /// numbers.
        /// </summary>
        public long FromInclusive { get; internal set; }
        public long ToInclusive { get; internal set; }
        public long GeneralLedgerAccountCode { get; internal set; }
        public AgricultureDepartment? GeneralLedgerAccountAgricultureDepartment { get; internal set; }
        public string Name { get; internal set; }
        public bool? IsClientTrust{ get; internal set; }
        public bool IsDefault { get; internal set; }
    }

    /// <summary>
    /// Explicit values keep each member's number fixed even if members are reordered or added.
    /// </summary>
    public enum SubledgerNumberSeriesType
    {
        None = 0,
        Customer = 1,
        Supplier = 2,
        Employee = 3
    }
}
