/*
 * Operation whose constructor only presets GruveMaskinTimer as the table; id, date and description
 * come from the fluent setters.
 */
namespace Quavibex.PDS.Domain.DataOperations.Mining
{
    #region Using Directives

    #endregion

    public class MachineHoursOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public MachineHoursOperation()
        {
            this.DatabaseTable = DatabaseTableName.GruveMaskinTimer;
        }

        #endregion
    }
}
