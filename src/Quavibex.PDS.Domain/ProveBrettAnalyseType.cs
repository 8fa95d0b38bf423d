/*
 * Two analysis kinds, numbered KjemDrift 0 and Skipninger 1.
 */
namespace Quavibex.PDS.Domain
{
    public enum ProveBrettAnalyseType
    {
        KjemDrift,
        Skipninger
    }
}
