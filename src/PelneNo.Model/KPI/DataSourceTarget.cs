/*
 * Sets green and red thresholds for a data source's values, each as an operator string and a
 * number, taking effect from ValidFrom.
 */
using System;

namespace PelneNo.Model.KPI
{
    public class DataSourceTarget : ICreatedBy, IModifiedBy
    {
        public int Id { get; set; }
        public string Title { get; set; } 
        public int CustomerId { get; set; }
        public int DataSourceId { get; set; }
        public string GreenOperator { get; set; }
        public double GreenValue { get; set; }
        public string RedOperator { get; set; }
        /// <summary>
        /// RedValue is nullable while GreenValue is not, so a target can carry a green threshold
        /// alone.
        /// </summary>
        public double? RedValue { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime LastModified { get; set; }
        public string LastModifiedByUserId { get; set; }
        public string LastModifiedByUser { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUser { get; set; }
    }
}
