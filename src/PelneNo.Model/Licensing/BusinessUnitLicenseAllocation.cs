/*
 * Stores a From and To integer pair for one business unit of a customer, along with the last
 * modifier's name, user id and time for IModifiedBy.
 */
using System;

namespace PelneNo.Model.Licensing
{
    public class BusinessUnitLicenseAllocation : IModifiedBy
    {
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public int BusinessUnitId { get; set; }
        public int From { get; set; }
        public int To { get; set; }

        public string LastModifiedByUser { get; set; }
        public string LastModifiedByUserId { get; set; }
        public DateTime LastModified { get; set; }
    }
}
