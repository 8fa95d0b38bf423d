/*
 * Loading record with reference and loading numbers, two signatures, optional timestamps, weights
 * and draft, and an optional GkLast flag, without a base id.
 */
using System;

namespace Quavibex.PDS.Domain
{
	public class LasteRapport
	{
        /// <summary>
        /// Referansenummeret til Forskipningsoversikten
        /// </summary>
        public string ReferanseNummer { get; set; }
        public string Anmerkninger { get; set; }
        public string SignaturLast { get; set; }
        public string SignaturVakthavende { get; set; }
        public string LasteNummer { get; set; }
        /// <summary>
        /// A string here, while GruveAOP, GruveEOPDag and EOPDag hold MalmId as a number.
        /// </summary>
        public string MalmId { get; set; }
        public DateTime? LasteStart { get; set; }
        public DateTime? LasteSlutt { get; set; }
        public DateTime? TilKai { get; set; }
        public DateTime? TilLasteKai { get; set; }
        public DateTime? Avgang { get; set; }
        public double? L1Vekt { get; set; }
        public double? SkipetsDraft { get; set; }
        public double? BillOfLading { get; set; }
        public double? ForLasting { get; set; }
        public double? EtterLasting { get; set; }
        public bool? GkLast { get; set; }


	}
}
