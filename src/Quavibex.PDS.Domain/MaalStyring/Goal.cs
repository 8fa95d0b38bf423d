/*
 * A goal entity described by attribute, parameter and unit, and tied to its GoalCategory through
 * GoalCategoryId.
 */
using System;
using System.Collections.Generic;

namespace Quavibex.PDS.Domain.MaalStyring
{
    public class Goal : BaseEntityWithRegularId
    {
        public string Attribute { get; set; }
        public string Parameter { get; set; }
        public string Unit { get; set; }
        public int GoalCategoryId { get; set; }

        /// <summary>
        /// The values for this goal; each GoalValue points back through GoalId, and the list stays
        /// null until it is assigned.
        /// </summary>
        public List<GoalValue> GoalValues        
        {
            get; set; }        
    }
}
