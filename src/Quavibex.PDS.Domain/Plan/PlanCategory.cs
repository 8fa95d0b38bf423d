/*
 * Tree node: Tasks holds child categories recursively, Children holds plain strings, and both
 * lists start empty rather than null so callers can add to them directly.
 */
using System;
using System.Collections.Generic;

namespace Quavibex.PDS.Domain.Plan
{
    public class PlanCategory
    {
        public PlanCategory()
        {
            Children = new List<string>();
            Tasks = new List<PlanCategory>();
        }

        public string Name { get; set; }
        public IList<string> Children { get; set; }
        public IList<PlanCategory> Tasks { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }
}
