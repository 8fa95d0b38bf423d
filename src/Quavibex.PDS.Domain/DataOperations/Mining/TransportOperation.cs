/*
 * Operation preset to the SkiftTransport table; callers set id, date and description afterwards.
 */
namespace Quavibex.PDS.Domain.DataOperations.Mining
{
    #region Using Directives

    #endregion

    public class TransportOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public TransportOperation()
        {
            this.DatabaseTable = DatabaseTableName.SkiftTransport;
        }

        #endregion
    }
}
