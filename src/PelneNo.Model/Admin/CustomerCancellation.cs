/*
 * Records a customer's cancellation with its name and end date, plus who made the change and when
 * through IModifiedBy.
 */
using System;

namespace PelneNo.Model.Admin
{
    public class CustomerCancellation: IModifiedBy
    {
        public int CustomerId { get; set; }

        public string CustomerName { get; set; }

        public DateTime EndDate { get; set; }

        public string LastModifiedByUser { get; set; }

        public string LastModifiedByUserId { get; set; }

        public DateTime LastModified { get; set; }
    }
}
