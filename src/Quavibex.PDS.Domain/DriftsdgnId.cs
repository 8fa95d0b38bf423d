/*
 * Plain pair of a date and an integer id.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public  class DriftsdgnId
    {
        public DateTime Dato { get; set; }
        public int Id { get; set; }
    }
}
