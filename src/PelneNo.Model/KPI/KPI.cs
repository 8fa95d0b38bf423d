/*
 * Defines a KPI for one customer, optionally under a strategy goal. It points at a data source and
 * a target data source, each with its own filter text, and adds a unit, operator, formula and
 * optional date range.
 */
using System;
using System.Collections.Generic;

namespace PelneNo.Model.KPI
{
    public class KPI
    {
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public int? StrategyGoalId { get; set; }
        public string Title { get; set; }

        public int? DataSourceId { get; set; }

        public string Filter { get; set; }

        public int? TargetDataSourceId { get; set; }

        public string TargetFilter { get; set; }

        public string Unit { get; set; }

        public string Operator { get; set; }

        public string Formula { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Not created here, so it stays null until assigned.
        /// </summary>
        public ICollection<KPIMonthlyValue> KPIMonthlyValues { get; set; }
    }
}
