/*
 * A smart table row: id, name, owner by name and user id, and optional start and end times.
 */
using System;

namespace PelneNo.Model.SmartTable
{
    public class SmartTableRow
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Owner { get; set; }
        public string OwnerUserId { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
    }
}
