/*
 * Result of HourHandler.GetSyncList: values to write and existing values to remove, both starting
 * as empty lists.
 */
using PelneNo.Api.Model.V1;

namespace PelneNo.Jobs.Lanverex.NormeTix.Handlers
{
    public class HoursSyncList
    {
        public List<DataValue> ValuesToAdd { get; set; } = new List<DataValue>();

        public List<DataValue> ValuesToDelete { get; set; } = new List<DataValue>();
 
    }
}
