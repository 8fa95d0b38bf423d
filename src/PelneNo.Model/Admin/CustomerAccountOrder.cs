/*
 * Records a change to a customer's subscription, billing and user and mobile licence counts,
 * keeping the old and new values side by side. Through IModifiedBy it also records who made the
 * change and when.
 */
using System;

namespace PelneNo.Model.Admin
{
    public class CustomerAccountOrder: IModifiedBy
    {
        public int CustomerId { get; set; }

        public string OldSubscription { get; set; }

        public string OldBilling { get; set; }

        public int OldUserLicenses { get; set; }

        public int OldMobileLicenses { get; set; }

        public string Subscription { get; set; }

        public string Billing { get; set; }

        public int UserLicenses { get; set; }

        public int MobileLicenses { get; set; }

        public string LastModifiedByUser { get; set; }

        public string LastModifiedByUserId { get; set; }

        public DateTime LastModified { get; set; }
    }
}
