/*
 * Year-level and day-level plan records. EOP and AOP are headers with a year and a date, AOPAar
 * and EOPAar carry the same yearly figures, and AopDag carries one day's figures.
 * AOPAar.CreateEOPYear and AopDag.CreateEOPDay each build a new EOP-side record from an AOP-side
 * one by assigning every declared field except AOPId. Because each copy lists its fields by hand,
 * a property added to both sides stays at its default in the copy unless the matching assignment
 * is added too.
 */
using System;

namespace Quavibex.PDS.Domain
{
	public class EOPAar
	{
		/// <summary>
		/// CreateEOPYear leaves this at 0, so the caller has to assign it.
		/// </summary>
		public int EOPId { get; set; }
		public int Aar { get; set; }
		public int Kvalitet { get; set; }
		public double TapTid { get; set; }
		public double PaagangTonnPrTime { get; set; }
		public double PaagangTio2 { get; set; }
		public double PaagangMagn { get; set; }
		public double PaagangS { get; set; }
		/// <summary>
		/// The only nullable figure in the yearly set; CreateEOPYear passes it through unchanged,
		/// null included.
		/// </summary>
		public double? IlmenittTonnPrTimeMaks { get; set; }
		public double IlmenittTonnPrTime { get; set; }
		public double IlmenittTiO2 { get; set; }
		public double IlmenittUtbytte { get; set; }
		public double MagnetittTonnPrTime { get; set; }
		public double MagnetittMagn { get; set; }
		public double MagnetittUtbytte { get; set; }
		public double KisTonnPrTIme { get; set; }
		public double KisS { get; set; }
		public double KisUtbytte { get; set; }
		public double MaxMagnProd { get; set; }
	}

	/// <summary>
	/// EOP and AOP share the same shape: a year plus a date.
	/// </summary>
	public class EOP: BaseEntityWithRegularId
	{
		public int Aar { get; set; }
        public DateTime Dato { get; set; }      
	}

	public class AOP : BaseEntityWithRegularId
	{
		public int Aar { get; set; }
        public DateTime Dato { get; set; }      
	}

	public class AOPAar
	{
		/// <summary>
		/// CreateEOPYear does not copy this, so the new EOPAar takes no header id from this row.
		/// </summary>
		public int AOPId { get; set; }
        public int Aar { get; set; }
        public int Kvalitet { get; set; }
        public double TapTid { get; set; }
        public double PaagangTonnPrTime { get; set; }
        public double PaagangTio2 { get; set; }
        public double PaagangMagn { get; set; }
        public double PaagangS { get; set; }
        public double? IlmenittTonnPrTimeMaks { get; set; }
        public double IlmenittTonnPrTime { get; set; }
        public double IlmenittTiO2 { get; set; }
        public double IlmenittUtbytte { get; set; }
        public double MagnetittTonnPrTime { get; set; }
        public double MagnetittMagn { get; set; }
        public double MagnetittUtbytte { get; set; }
        public double KisTonnPrTIme { get; set; }
        public double KisS { get; set; }
        public double KisUtbytte { get; set; }
        public double MaxMagnProd { get; set; }

		/// <summary>
		/// Builds a new EOPAar from this row: all 18 yearly figures, Aar included, are assigned one
		/// to one, and EOPId stays 0. A property added to both year classes must also be added
		/// here, or it keeps its default in the copy.
		/// </summary>
		public EOPAar CreateEOPYear()
		{
			return new EOPAar()
			{
				Aar = this.Aar,
				Kvalitet = this.Kvalitet,
				TapTid = this.TapTid,
				PaagangTio2 = this.PaagangTio2,
				PaagangMagn = this.PaagangMagn,
				PaagangS = this.PaagangS,
				PaagangTonnPrTime = this.PaagangTonnPrTime,
				IlmenittTiO2 = this.IlmenittTiO2,
				IlmenittTonnPrTimeMaks = this.IlmenittTonnPrTimeMaks,
				IlmenittTonnPrTime = this.IlmenittTonnPrTime,
				IlmenittUtbytte = this.IlmenittUtbytte,
				MagnetittMagn = this.MagnetittMagn,
				MagnetittTonnPrTime = this.MagnetittTonnPrTime,
				MagnetittUtbytte = this.MagnetittUtbytte,
				KisS = this.KisS,
				KisTonnPrTIme = this.KisTonnPrTIme,
				KisUtbytte = this.KisUtbytte,
				MaxMagnProd = this.MaxMagnProd,
			};
		}
	}

	/// <summary>
	/// Day-level figures. Every measured value is nullable, and Stopp, Start, StoppVerk and
	/// StartVerk are held as strings, not times.
	/// </summary>
	public class AopDag
	{
		public DateTime Dato { get; set; }
		/// <summary>
		/// Like AOPAar.AOPId, this is not carried over by CreateEOPDay.
		/// </summary>
		public int AOPId { get; set; }
		public int DgnId { get; set; }
		public int? MalmId { get; set; }
		public double? PaagangTonnPrDag { get; set; }
		public double? PaagangTio2 { get; set; }
		public double? PaagangSvovel { get; set; }
		public double? PaagangProsentMagn { get; set; }
		public double? IlmTonn { get; set; }
		public double? IlmTonnMaks { get; set; }
		public double? Kis { get; set; }
		public double? KisSvovel { get; set; }
		public double? Magnetitt { get; set; }
		public double? IlmPctTiO2 { get; set; }
		public double? BruttoTimer { get; set; }
		public double? NettoTimer { get; set; }
		public string Stopp { get; set; }
		public string Start { get; set; }
		public string StoppVerk { get; set; }
		public string StartVerk { get; set; }
		public double? OppNedKjor { get; set; }
		public string Kommentar { get; set; }

		/// <summary>
		/// Assigns the other 21 declared properties to a new EOPDag, nulls included; nothing else
		/// on the new EOPDag is set here.
		/// </summary>
		public EOPDag CreateEOPDay()
		{
			return new EOPDag()
			{
				Dato = this.Dato,
				DgnId = this.DgnId,
				MalmId = this.MalmId,
				PaagangTio2 = this.PaagangTio2,
				PaagangTonnPrDag = this.PaagangTonnPrDag,
				PaagangProsentMagn = this.PaagangProsentMagn,
				PaagangSvovel = this.PaagangSvovel,
				IlmTonn = this.IlmTonn,
				IlmTonnMaks = this.IlmTonnMaks,
				Kis = this.Kis,
				KisSvovel = this.KisSvovel,
				Magnetitt = this.Magnetitt,
				IlmPctTiO2 = this.IlmPctTiO2,
				BruttoTimer = this.BruttoTimer,
				NettoTimer = this.NettoTimer,
				Stopp = this.Stopp,
				Start = this.Start,
				StoppVerk = this.StoppVerk,
				StartVerk = this.StartVerk,
				OppNedKjor = this.OppNedKjor,
				Kommentar = this.Kommentar
			};
		}
	}
}
