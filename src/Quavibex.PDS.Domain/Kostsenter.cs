/*
 * Pairs a string Kontonr with a Beskrivelse, without a base id.
 */
using System.ComponentModel.DataAnnotations;

namespace Quavibex.PDS.Domain
{
    public class Kostsenter
    {
        public string Kontonr { get; set; }

        public string Beskrivelse { get; set; }
    }
}
