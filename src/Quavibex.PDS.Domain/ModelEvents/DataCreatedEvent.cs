/*
 * Event type told apart only by its class; the overload takes a DataOperationAnalysis, while
 * RaiseEvent uses the empty constructor and accepts any operation.
 */
namespace Quavibex.PDS.Domain.ModelEvents
{
    using DataOperations;
    using Infrastructure;

    public class DataCreatedEvent : DataEventBase
    {
        public DataCreatedEvent()
        {
            
        }

        public DataCreatedEvent(DataOperationAnalysis dataOperation)
        {
            this.DataOperation = dataOperation;
        }
    }
}
