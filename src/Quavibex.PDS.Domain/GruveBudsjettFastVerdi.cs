/*
 * Holds a labelled optional value for a given year.
 */
namespace Quavibex.PDS.Domain
{
    public class GruveBudsjettFastVerdi : BaseEntityWithRegularId
    {
        public string Tekst { get; set; }
        public double? Verdi { get; set; }
        public int Aar { get; set; }
    }
}
