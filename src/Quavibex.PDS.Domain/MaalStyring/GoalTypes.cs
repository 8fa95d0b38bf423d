/*
 * Fixed goal type strings; Min and Max return their own names, while Typical returns "Typisk"
 * instead.
 */
namespace Quavibex.PDS.Domain.MaalStyring
{
    public static class GoalTypes
    {
        public static string Min { get { return "Min"; } }
        public static string Max { get { return "Max"; } }
        public static string Typical { get { return "Typisk"; } }
    }
}
