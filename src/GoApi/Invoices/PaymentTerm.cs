/*
 * Payment term record: keyed Id, name, credit days as a plain int and a default flag.
 */
using System.ComponentModel.DataAnnotations;

namespace GoApi.Invoices
{
    public class PaymentTerm : Core.DataObject
    {
        [Key]
        public long? Id { get; set; }
        public string Name { get; set; }
        public int CreditDays { get; set; }
        public bool IsDefault { get; set; }
    }
}
