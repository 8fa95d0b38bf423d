/*
 * A named category entity that groups Goal items; each goal refers back to its category through
 * GoalCategoryId.
 */
using System.Collections.Generic;

namespace Quavibex.PDS.Domain.MaalStyring
{
    public class GoalCategory : BaseEntityWithRegularId
    {
        public string Name { get; set; }

        public List<Goal> Goals { get; set; }
    }
}
