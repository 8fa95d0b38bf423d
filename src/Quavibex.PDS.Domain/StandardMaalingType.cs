/*
 * Same shape as StandardAvvikType but with StType in place of Type; Avdeling is again a plain
 * string.
 */
using System.ComponentModel.DataAnnotations;

namespace Quavibex.PDS.Domain
{
    public class StandardMaalingType : BaseEntityWithRegularId
    {
        public string Kategori { get; set; }
        public string StType { get; set; }
        public string Avdeling { get; set; }
        public string PrNavn { get; set; }
    }
}
