/*
 * A data operation whose constructor points the inherited DatabaseTable at EOPDag; it adds nothing
 * else.
 */
namespace Quavibex.PDS.Domain.DataOperations.Administration
{
    public class EopOperation : DataOperationBase
    {
        public EopOperation()
        {
            DatabaseTable = DatabaseTableName.EOPDag;
        }
    }
}
