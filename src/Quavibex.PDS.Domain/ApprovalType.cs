/*
 * Declares three approval kinds, numbered Lab 0, Oppredning 1 and Gruve 2 by declaration order.
 */
namespace Quavibex.PDS.Domain
{
    public enum ApprovalType
    {
        Lab,
        Oppredning,
        Gruve
    }
}
