/*
 * Lists twenty element symbols in alphabetical order, numbered from 0 for Al to 19 for Zn by
 * position.
 */
namespace Quavibex.PDS.Domain
{
    public enum StandardLLODName
    {
        Al,
        Ca,
        Cd,
        Cl,
        Co,
        Cr,
        Cu,
        F,
        Fe,
        Hg,
        K,
        Mg,
        Mn,
        Na,
        Ni,
        P,
        Pb,
        Si,
        Ti,
        Zn
    }
}
