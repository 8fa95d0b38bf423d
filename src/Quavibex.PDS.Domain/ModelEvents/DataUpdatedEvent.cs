/*
 * Event type with no fields of its own; callers set DataOperation through the
 * DataOperationAnalysis overload, or RaiseEvent sets it after the empty constructor.
 */
namespace Quavibex.PDS.Domain.ModelEvents
{
    #region Using Directives

    using DataOperations;
    using Infrastructure;

    #endregion

    public class DataUpdatedEvent : DataEventBase
    {
        #region Constructors and Destructors

        public DataUpdatedEvent()
        {
        }

        public DataUpdatedEvent(DataOperationAnalysis dataOperation)
        {
            this.DataOperation = dataOperation;
        }

        #endregion
    }
}
