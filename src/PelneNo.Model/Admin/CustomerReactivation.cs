/*
 * Records a customer's reactivation by id and name, plus who made the change and when through
 * IModifiedBy.
 */
using System;

namespace PelneNo.Model.Admin
{
    public class CustomerReactivation: IModifiedBy
    {
        public int CustomerId { get; set; }

        public string CustomerName { get; set; }

        public string LastModifiedByUser { get; set; }

        public string LastModifiedByUserId { get; set; }

        public DateTime LastModified { get; set; }
    }
}
