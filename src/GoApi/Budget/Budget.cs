/*
 * Models a budget as a header (name, manager, department, year) plus line items, each giving an
 * account, month, year and amount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using GoApi.Common;
using GoApi.Core;
using GoApi.Core.Global;
using Settings = GoApi.Core.Global.Settings;

namespace GoApi.Budget
{
	public class Budget : DataObject
    {
	    /// <summary>
	    /// Sets BudgetLineItems to an empty list, so a new budget does not start with a null
	    /// collection, though the public setter can still assign null.
	    /// </summary>
	    public Budget()
	    {
		    BudgetLineItems = new List<BudgetLineItem>();
	    }
	    [Key]
	    public Guid? Id { get; set; }
	    public string Name { get; set; }
		public long ManagerCode { get; set; }
	    /// <summary>
	    /// ManagerName and DepartmentName have internal setters, while the matching codes can be
	    /// set by callers.
	    /// </summary>
	    public string ManagerName { get; internal set; }
	    public string DepartmentCode { get; set; }
	    public string DepartmentName { get; internal set; }
        public int Year { get; set; }
        /// <summary>
        /// StartDate and EndDate can only be set inside the assembly; callers set Year.
        /// </summary>
        public DateTime StartDate { get; internal set; }
        public DateTime EndDate { get; internal set; }
        public IEnumerable<BudgetLineItem> BudgetLineItems { get; set; }
    }

	public class BudgetLineItem : DataObject
    {
        public long AccountCode { get; set; }
        public string AccountName { get; internal set; }
        public int Month { get; set; }
        public decimal? Amount { get; set; }
        public int Year { get; set; }
        public AgricultureDepartment? AccountAgricultureDepartment { get; set; }
	}
}
