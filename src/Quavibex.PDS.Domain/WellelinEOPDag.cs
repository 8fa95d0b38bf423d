/*
 * WellelinEOPDag and WellelinAOPDag declare the same 16 day-level fields, and
 * WellelinAOPDag.CreateEOPDay builds one from the other by assigning each field in turn. Nothing
 * from the base class is copied, so the new record starts with default base values. A field added
 * to one class needs the same field on the other and a matching line in CreateEOPDay, or the copy
 * keeps its default.
 */
using System;

namespace Quavibex.PDS.Domain
{
	public class WellelinEOPDag : BaseEntityWithRegularId
	{
		public int DgnId { get; set; }
		public string Start { get; set; }
		public string Stopp { get; set; }
		public string Kommentar { get; set; }
		public DateTime Dato { get; set; }
		/// <summary>
		/// A plain DateTime, so a row built without it reads as DateTime.MinValue rather than null.
		/// </summary>
		public DateTime EditDato { get; set; }
		public int MalmId { get; set; }
		public string MalmType { get; set; }
		public double? PaagangTonnPrTime { get; set; }
		public double? BruttoTimer { get; set; }
		public double? NettoTimer { get; set; }
		public double? PaagangTonnPrDag { get; set; }
		public double? MicrodenseTonnPrDag { get; set; }
		public double? Effektivitet { get; set; }
		/// <summary>
		/// A nullable double here, unlike the int Kvalitet on the yearly EOPAar and AOPAar.
		/// </summary>
		public double? Kvalitet { get; set; }
		public double? MaxPaagang { get; set; }
	}

	public class WellelinAOPDag : BaseEntityWithRegularId
	{
		public int DgnId { get; set; }
		public string Start { get; set; }
		public string Stopp { get; set; }
		public string Kommentar { get; set; }
		public DateTime Dato { get; set; }
		public DateTime EditDato { get; set; }
		public int MalmId { get; set; }
		public string MalmType { get; set; }
		public double? PaagangTonnPrTime { get; set; }
		public double? BruttoTimer { get; set; }
		public double? NettoTimer { get; set; }
		public double? PaagangTonnPrDag { get; set; }
		public double? MicrodenseTonnPrDag { get; set; }
		public double? Effektivitet { get; set; }
		public double? Kvalitet { get; set; }
		public double? MaxPaagang { get; set; }

		/// <summary>
		/// Assigns all 16 declared fields to a new WellelinEOPDag, nulls included. Later changes to
		/// the value fields on either record do not affect the other.
		/// </summary>
		public WellelinEOPDag CreateEOPDay()
		{
			return new WellelinEOPDag()
			{
				DgnId = this.DgnId,
				Start = this.Start,
				Stopp = this.Stopp,
				Kommentar = this.Kommentar,
				Dato = this.Dato,
				EditDato = this.EditDato,
				MalmId = this.MalmId,
				MalmType = this.MalmType,
				PaagangTonnPrTime = this.PaagangTonnPrTime,
				BruttoTimer = this.BruttoTimer,
				NettoTimer = this.NettoTimer,
				PaagangTonnPrDag = this.PaagangTonnPrDag,
				MicrodenseTonnPrDag = this.MicrodenseTonnPrDag,
				Effektivitet = this.Effektivitet,
				Kvalitet = this.Kvalitet,
				MaxPaagang = this.MaxPaagang,
			};
		}
	}
}
