/*
 * Common payload for the data events: the operation being reported, set by RaiseEvent or by the
 * subclass constructors.
 */
namespace Quavibex.PDS.Domain.ModelEvents
{
    #region Using Directives

    using DataOperations;

    using Infrastructure;

    #endregion

    public class DataEventBase : IDomainEvent
    {
        #region Public Properties

        public DataOperationBase DataOperation { get; set; }

        #endregion
    }
}
