/*
 * Stores an optional tonnage for a year held as text.
 */
namespace Quavibex.PDS.Domain
{
    public class AOPSkipAar : BaseEntityWithRegularId
    {
        public string Aar { get; set; }
        public double? Tonn { get; set; }
    }
}
