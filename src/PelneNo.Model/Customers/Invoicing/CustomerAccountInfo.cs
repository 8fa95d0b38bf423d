/*
 * Carries one customer's account and billing data: subscription, billing text, license counts,
 * project link, external id, language and payment details.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using PelneNo.Model.Dashboards;

using Newtonsoft.Json;
using NodaTime;

namespace PelneNo.Model.Customers.Invoicing
{
    public class CustomerAccountInfo { 

        public int Id { get; set; }

        public string Name { get; set; }


        /// <summary>
        /// Json.NET writes and reads this enum as a member name through StringEnumConverter, using
        /// the naming strategy type given here.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter), typeof(Extensions.UpperCaseNamingStrategy))]
        public  CustomerSubscriptionType Subscription { get; set; }

        public  string Billing { get; set; }

        public  double UserLicenses { get; set; } = 0;

        public  double MobileLicenses { get; set; } = 0;
        /// <summary>
        /// Defaults to true, so an account counts as having a valid project until code sets this to
        /// false.
        /// </summary>
        public bool HasValidProject { get; set; } = true;

        public int? ProjectId { get; set; }
        public string ExternalId { get; set; }
        /// <summary>
        /// Defaults to "en" when no language is assigned.
        /// </summary>
        public string Language { get; set; } = "en";
        public  CustomerPaymentDetails CustomerPaymentDetails { get; set; }
    }

    public class CustomerFullDetails
    {

    }
}
