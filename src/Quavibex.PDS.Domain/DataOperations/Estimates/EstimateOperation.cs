/*
 * Sets no table in its constructor, so DatabaseTable keeps the enum's zero value until
 * WithDatabaseTable is called.
 */
namespace Quavibex.PDS.Domain.DataOperations.Estimates
{
    public class EstimateOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public EstimateOperation()
        {
        }

        #endregion
    }
}
