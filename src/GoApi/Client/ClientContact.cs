/*
 * Holds one contact person of the client: name, role, phone and email. Every property has an
 * internal setter, so callers only read these objects.
 */
using System;
using System.ComponentModel.DataAnnotations;
using GoApi.Core;

namespace GoApi.Client
{
    public class ClientContact : DataObject
    {
        [Key]
        public long Id { get; internal set; }
        public string FirstName { get; internal set; }
        public string LastName { get; internal set; }
        public ContactPersonRole Role { get; internal set; }
        public string PhoneNumber { get; internal set; }
        public string Email { get; internal set; }
        public DateTime? BornYear { get; internal set; }
    }
}
