/*
 * Stores one keyed setting value for a customer, with its own Id, and records who last changed it
 * and when through IModifiedBy.
 */
using PelneNo.Model.Customers;
using PelneNo.Model.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PelneNo.Model.Admin
{
    public class CustomerSetting: IModifiedBy
    {
        public int Id { get; set; }

        public int CustomerId { get; set; }

        /// <summary>
        /// Json.NET writes Key as a string enum name rather than a number, with names shaped by
        /// LowerCaseNamingStrategy.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter), typeof(LowerCaseNamingStrategy))]
        public CustomerSettingKeys Key { get; set; }

        public string Value { get; set; }

        public DateTime LastModified { get; set; }

        public string LastModifiedByUser { get; set; }

        public string LastModifiedByUserId { get; set; }
    }
}
