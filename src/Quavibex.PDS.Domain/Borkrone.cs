/*
 * Holds KroneNr, Betegnelse, FabrNr and an optional DatoErstattet, with no base id.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class Borkrone
    {
        public int KroneNr { get; set; }
        public string Betegnelse { get; set; }
        public DateTime? DatoErstattet { get; set; }
        public string FabrNr { get; set; }
    }
}
