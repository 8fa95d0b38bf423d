/*
 * A string lookup row with Kategori, Type, Avdeling and PrNavn; Avdeling is text, not the Avdeling
 * class or its Id.
 */
using System.ComponentModel.DataAnnotations;

namespace Quavibex.PDS.Domain
{
    public class StandardAvvikType : BaseEntityWithRegularId
    {
        public string Kategori { get; set; }
        public string Type { get; set; }
        public string Avdeling { get; set; }
        public string PrNavn { get; set; }
    }
}
