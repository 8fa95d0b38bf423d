/*
 * Holds one dated numeric value, which may be null, with a description.
 */
using System;
namespace PelneNo.Model.KPI
{
    public class DataPoint
    {
        public int Id { get; set; }

        public double? Value { get; set; }

        public string Description { get; set; }

        public DateTime ValueDate { get; set; }
    }
}
