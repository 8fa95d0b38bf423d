/*
 * Event type whose only content is the inherited DataOperation; the overload accepts only a
 * DataOperationAnalysis, while RaiseEvent fills it with any operation.
 */
namespace Quavibex.PDS.Domain.ModelEvents
{
    using DataOperations;
    using Infrastructure;

    public class DataDeletedEvent : DataEventBase
    {
        #region Constructors and Destructors

        public DataDeletedEvent()
        {
        }

        public DataDeletedEvent(DataOperationAnalysis dataOperation)
        {
            this.DataOperation = dataOperation;
        }
        #endregion
    }
}
