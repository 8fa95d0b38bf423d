/*
 * Records a Borhull entry with reference, hole and blast numbers and an optional Fra/Til interval
 * along it.
 */
using System.ComponentModel.DataAnnotations;

namespace Quavibex.PDS.Domain
{
    public class Borkaks : BaseEntityWithRegularId
    {
        public int ReferanseNummer { get; set; }
        public int? HullNummer { get; set; }
        public string SalveNummer { get; set; }
        public int? DatamineNummer { get; set; }
        public string Borhull { get; set; }
        public double? Fra { get; set; }
        public double? Til { get; set; }
    }
}
