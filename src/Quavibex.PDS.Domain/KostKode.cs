/*
 * Holds only a string Kode and derives from no base class.
 */
using System.ComponentModel.DataAnnotations;

namespace Quavibex.PDS.Domain
{
    public class KostKode
    {
        public string Kode { get; set; }
    }
}
