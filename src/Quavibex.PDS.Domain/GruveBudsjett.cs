/*
 * A monthly budget row keyed by Aar and Mnd with three non-nullable tonnage figures.
 */
namespace Quavibex.PDS.Domain
{
    public class GruveBudsjett : BaseEntityWithRegularId
    {
        public int Aar { get; set; }
        public int Mnd { get; set; }
        public double Pukk { get; set; }
        public double TonnSkift { get; set; }
        public double TonnEntreprenor { get; set; }
    }
}
