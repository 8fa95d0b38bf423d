/*
 * Delivery term record with a keyed Id that callers may set, a name and a default flag.
 */
using System.ComponentModel.DataAnnotations;

namespace GoApi.Invoices
{
    public class DeliveryTerm : Core.DataObject
    {
        [Key]
        public long? Id { get; set; }
        public string Name { get; set; }
        public bool IsDefault { get; set; }
    }   
}
