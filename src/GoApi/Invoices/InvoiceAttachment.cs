/*
 * Attachment tied to an invoice by InvoiceId; callers supply Base64 data and a file name, while
 * Id, FileSizeInBytes and LastChanged are only read outside this assembly.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace GoApi.Invoices
{
    public class InvoiceAttachment : Core.DataObject
    {
        [Key]
        public long? Id { get; internal set; }
        public Guid InvoiceId { get; set; }
        public string Base64EncodedData { get; set; }
        public string FileName { get; set; }
        public long? FileSizeInBytes { get; internal set; }
        public DateTimeOffset LastChanged { get; internal set; } 
    }
}
