/*
 * A tag string attached to a standard document through StandardId. The Standard back-reference is
 * excluded from JSON.
 */
using Newtonsoft.Json;
using System;

namespace PelneNo.Model.Standards
{
    public class StandardTag
    {
        public int Id { get; set; }

        public string Tag { get; set; }

        [JsonIgnore]
        public StandardDocument Standard { get; set; }

        public Guid StandardId { get; set; }
    }
}
