/*
 * Audit interfaces for models: a creation stamp, a variant whose creation date may be null, a
 * last-modification stamp, and an owner. Each interface pairs a user id with a user name string.
 */
using System;

namespace PelneNo.Model
{
    public interface ICreatedBy
    {
        DateTime CreatedDate { get; set; }
        string CreatedByUserId { get; set; }
        string CreatedByUser { get; set; }
    }

    public interface ICreatedNullableBy
    {
        DateTime? CreatedDate { get; set; }
        string CreatedByUserId { get; set; }
        string CreatedByUser { get; set; }
    }

    public interface IModifiedBy
    {
        DateTime LastModified { get; set; }
        string LastModifiedByUserId { get; set; }
        string LastModifiedByUser { get; set; }
    }

    public interface IOwnedBy
    {
        string OwnerUserId { get; set; }
        string Owner { get; set; }
    }
}
