/*
 * Links an A3Id to a ProjectId with an estimated and a recorded end date, estimated and actual
 * total cost, and estimated and actual savings. Each of these is nullable, so a value that is not
 * known stays null.
 */
using System;

namespace PelneNo.Model.A3
{
    public class A3ProjectInfo
    {
        public int A3Id { get; set; }
        public int ProjectId { get; set; }
        public DateTime? EstimatedEndDate { get; set; }
        public DateTime? EndDate { get; set; }
        public double? EstimatedTotalCost { get; set; }
        public double? EstimatedSavings { get; set; }
        public double? ActualTotalCost { get; set; }
        public double? ActualSavings { get; set; }
    }
}
