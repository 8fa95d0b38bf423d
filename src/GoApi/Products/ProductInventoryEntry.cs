/*
 * Record of one inventory change for a product, identified by its code; every setter is internal,
 * so callers outside this library only read these values.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace GoApi.Products
{
    public class ProductInventoryEntry : Core.DataObject
    {
        [Key] public long? Id { get; internal set; }

        public string ProductCode { get; internal set; }

        public decimal Delta { get; internal set; }

        public ProductInventoryEntryType Type { get; internal set; }

        public DateTimeOffset CreatedDate { get; internal set; }
    }
}
