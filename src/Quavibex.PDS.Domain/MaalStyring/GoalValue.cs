/*
 * Holds one dated goal value: a double of kind GoalType for the goal given by GoalId, valid from
 * ValidFrom and stamped with LastModified.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quavibex.PDS.Domain.MaalStyring
{
    public class GoalValue : BaseEntityWithRegularId
    {
        public string GoalType { get; set; }

        public int GoalId { get; set; }

        public double Value { get; set; }
        
        /// <summary>
        /// NotMapped leaves IsActive out of the database mapping, so it exists only in memory and
        /// is never stored.
        /// </summary>
        [NotMapped]
        public bool IsActive { get; set; }

        public DateTime ValidFrom { get; set; }
        
        public DateTime LastModified { get; set; }
    }
}
