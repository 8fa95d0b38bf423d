/*
 * Exposes one constant factor, 96.40/100 or 0.964, as a read-only property.
 */
namespace Quavibex.PDS.Domain
{
    public static class Faktorer
    {
        public static double H2OFProsentFaktorForTonn
        {
            get
            {
                return 96.40/100;
            }
        }
    }
}
