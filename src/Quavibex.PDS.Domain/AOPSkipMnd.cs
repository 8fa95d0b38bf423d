/*
 * Stores an optional tonnage per month, keyed by integer year and month.
 */
namespace Quavibex.PDS.Domain
{
    public class  AOPSkipMnd : BaseEntityWithRegularId
    {
        public int Aar { get; set; }
        public int Mnd { get; set; }
        public double? Tonn { get; set; }
    }
}
