/*
 * A data operation whose constructor sets the inherited DatabaseTable to IlmenittSpesifikasjoner;
 * despite the class name, the table is the only thing it sets.
 */
namespace Quavibex.PDS.Domain.DataOperations.Administration
{
    public class GuidingParametersOperation : DataOperationBase
    {
        public GuidingParametersOperation()
        {
            DatabaseTable = DatabaseTableName.IlmenittSpesifikasjoner;
        }
    }
}
