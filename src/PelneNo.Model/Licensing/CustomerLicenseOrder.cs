/*
 * Stores a customer's license order as a license type string with a From and To integer pair,
 * along with the last modifier's name, user id and time for IModifiedBy.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace PelneNo.Model.Licensing
{

    public class CustomerLicenseOrder : IModifiedBy
    {
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public string LicenseType { get; set; }
        public int From { get; set; }
        public int To { get; set; }

        public string LastModifiedByUser { get; set; }
        public string LastModifiedByUserId { get; set; }

        public DateTime LastModified { get; set; }








    }

}
