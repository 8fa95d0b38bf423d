/*
 * A data operation whose constructor points the inherited DatabaseTable at AOPDag; it adds nothing
 * else.
 */
namespace Quavibex.PDS.Domain.DataOperations.Administration
{
    public class AopOperation : DataOperationBase
    {
        public AopOperation()
        {
            DatabaseTable = DatabaseTableName.AOPDag;
        }
    }
}
