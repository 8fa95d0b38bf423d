/*
 * Stores an optional tonnage for a year held as a string.
 */
namespace Quavibex.PDS.Domain
{
    public class EOPSkipAar : BaseEntityWithRegularId
    {
        public string Aar { get; set; }
        public double? Tonn { get; set; }
    }
}
