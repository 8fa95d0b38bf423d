/*
 * Plain entity for one dated record with a required integer Type. Every other value may be null,
 * and the record holds no logic.
 */
using System;

namespace Quavibex.PDS.Domain
{
	public class HanaForbruk : BaseEntityWithRegularId
	{
		public int Type { get; set; }
		
		public DateTime Dato { get; set; }

		public int? Material { get; set; }
		
		public string MaterialKorttekst { get; set; }

		public string BilagsToppTekst { get; set; }

		public double? Kvantum { get; set; }

		public string Enhet { get; set; }

		public string KostnadsSted { get; set; }

		public int? BevegelsesType { get; set; }

		public string BevegelsesTypeTekst { get; set; }
	}
}
