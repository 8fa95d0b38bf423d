/*
 * Entity holding one analysis row, identified by a date, a week number and SekkNummer, with a
 * descending Cum series and three D values. The Cum and D values, the date and GangerAnalysert are
 * nullable. It derives from BaseEntityWithLongId, unlike most entities here, which use
 * BaseEntityWithRegularId.
 */
using System;

namespace Quavibex.PDS.Domain
{
	public class MicrodenseMastersizerAnalyse : BaseEntityWithLongId
	{
		public DateTime? Dato { get; set; }
		/// <summary>
		/// WeekNumber and SekkNummer are not nullable, so an unset row reads as 0 for both rather
		/// than null.
		/// </summary>
		public int WeekNumber { get; set; }
		public int SekkNummer { get; set; }
		public int? GangerAnalysert { get; set; }
		/// <summary>
		/// The series runs from Cum150µm down to Cum0_1µm. The names contain the µ character, which
		/// C# accepts in identifiers, so any mapping by column or property name must match it
		/// exactly.
		/// </summary>
		public double? Cum150µm { get; set; }
		public double? Cum125µm { get; set; }
		public double? Cum106µm { get; set; }
		public double? Cum90µm { get; set; }
		public double? Cum75µm { get; set; }
		public double? Cum63µm { get; set; }
		public double? Cum53µm { get; set; }
		public double? Cum45µm { get; set; }
		public double? Cum38µm { get; set; }
		public double? Cum32µm { get; set; }
		public double? Cum25µm { get; set; }
		public double? Cum20µm { get; set; }
		public double? Cum18µm { get; set; }
		public double? Cum16µm { get; set; }
		public double? Cum15µm { get; set; }
		public double? Cum14µm { get; set; }
		public double? Cum12µm { get; set; }
		public double? Cum10µm { get; set; }
		public double? Cum9µm { get; set; }
		public double? Cum8µm { get; set; }
		public double? Cum7µm { get; set; }
		public double? Cum6µm { get; set; }
		public double? Cum5µm { get; set; }
		public double? Cum4µm { get; set; }
		public double? Cum3µm { get; set; }
		public double? Cum2µm { get; set; }
		public double? Cum1µm { get; set; }
		public double? Cum0_9µm { get; set; }
		public double? Cum0_8µm { get; set; }
		public double? Cum0_7µm { get; set; }
		public double? Cum0_6µm { get; set; }
		public double? Cum0_5µm { get; set; }
		public double? Cum0_4µm { get; set; }
		public double? Cum0_3µm { get; set; }
		public double? Cum0_2µm { get; set; }
		public double? Cum0_1µm { get; set; }
		/// <summary>
		/// Declared as D90, D50 and D10 without underscores, unlike the D_10 to D_90 names in
		/// CamsizerAnalyse and MastersizerAnalyse.
		/// </summary>
		public double? D90 { get; set; }
		public double? D50 { get; set; }
		public double? D10 { get; set; }
	}
}
