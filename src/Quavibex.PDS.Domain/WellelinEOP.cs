/*
 * WellelinEOP and WellelinAOP are yearly records with the same fields. WellelinAOP.CreateEOP
 * produces a new WellelinEOP carrying its nine declared values and leaves members from the base
 * class at their defaults.
 */
using System;

namespace Quavibex.PDS.Domain
{
	public class WellelinEOP : BaseEntityWithRegularId
	{
		public int Aar { get; set; }
		public int MalmId { get; set; }
		public string KvalitetsNavn { get; set; }
		public DateTime? EditDato { get; set; }
		public double? OppeTid { get; set; }
		public double? MaxPaagang { get; set; }
		public double? Effektivitet { get; set; }
		public double? KvalitetProsent { get; set; }
		public double? PaagangTonnPrTime { get; set; }
	}

	public class WellelinAOP : BaseEntityWithRegularId
	{
		public int Aar { get; set; }
		public int MalmId { get; set; }
		public string KvalitetsNavn { get; set; }
		/// <summary>
		/// Not nullable here, unlike WellelinEOP.EditDato. The copy made by CreateEOP therefore
		/// always has EditDato set, with HasValue true.
		/// </summary>
		public DateTime EditDato { get; set; }
		public double? OppeTid { get; set; }
		public double? MaxPaagang { get; set; }
		public double? Effektivitet { get; set; }
		public double? KvalitetProsent { get; set; }
		public double? PaagangTonnPrTime { get; set; }

		public WellelinEOP CreateEOP()
		{
			return new WellelinEOP()
			{
				Aar = this.Aar,
				MalmId = this.MalmId,
				KvalitetsNavn = this.KvalitetsNavn,
				EditDato = this.EditDato,
				OppeTid = this.OppeTid,
				MaxPaagang = this.MaxPaagang,
				Effektivitet = this.Effektivitet,
				KvalitetProsent = this.KvalitetProsent,
				PaagangTonnPrTime = this.PaagangTonnPrTime,
			};
		}
	}
}
