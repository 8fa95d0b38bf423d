/*
 * Six data-operation action kinds, numbered 0 to 5 by declaration order; PrCodeChangedOperation
 * sets EndretPrKode, which is 4.
 */
namespace Quavibex.PDS.Domain.DataOperations
{
    public enum DataOperationActionType
    {
        OpphevingAvGodkjenning,
        Godkjenning,
        Opprettet,
        Oppdaterte,
        EndretPrKode,
        Slettet
    }
}
