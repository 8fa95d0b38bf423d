/*
 * Stores a text payload keyed by a Guid, together with its last-modified time.
 */
using System;

namespace PelneNo.Model.Document
{
    public class DocumentData
    {
        public Guid Id { get; set; }
        public string Data { get; set; }
        public DateTime LastModified { get; set; }
    }
}
