/*
 * Filter values for fetching action tasks: an asset id, plus an optional entity id, action type,
 * time period and list of statuses.
 */
using System.Collections.Generic;

namespace PelneNo.Model.ActionList
{
    public class ActionTaskQuery
    {
        public int AssetId { get; set; }

        public int? EntityId { get; set; }

        public string ActionType { get; set; }

        public TimePeriod TimePeriod { get; set; }

        public List<string> Statuses { get; set; }
    }
}
