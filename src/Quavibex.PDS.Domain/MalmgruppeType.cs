/*
 * Five Malmgruppe kinds, numbered 0 (Ilmenitt) to 4 (Microdense) by declaration order.
 */
namespace Quavibex.PDS.Domain
{
    public enum MalmgruppeType
    {
        Ilmenitt,
        Magnetitt,
        Kis,
        Vektmateriale,
        Microdense
    }
}
