/*
 * Two analysis shapes. CamsizerAnalyse stores a full result row of nullable values: three D_
 * values, a CUM_ series and a PRO_ series over the same 28 suffixes, and Rundhet.
 * CamsizerSkipningAnalyse holds pairs of readings, suffixed _1 and _2, for a handful of those
 * quantities, and CalculateAverage reduces a pair to one number. The two classes share no state,
 * and callers pass the pair to average explicitly.
 */
namespace Quavibex.PDS.Domain
{
	public class CamsizerAnalyse : BaseAnalysis
	{
		/// <summary>
		/// Every value is nullable, so a point that was not measured stays null rather than reading
		/// as 0.
		/// </summary>
		public double? D_10 { get; set; }
		public double? D_50 { get; set; }
		public double? D_90 { get; set; }
		/// <summary>
		/// The CUM_ series and the PRO_ series below use the same 28 suffixes. Adding or removing a
		/// size point means changing both series here, and MastersizerAnalyse declares the
		/// identical set.
		/// </summary>
		public double? CUM_0001 { get; set; }
		public double? CUM_0002 { get; set; }
		public double? CUM_0003 { get; set; }
		public double? CUM_0004 { get; set; }
		public double? CUM_0006 { get; set; }
		public double? CUM_0008 { get; set; }
		public double? CUM_0010 { get; set; }
		public double? CUM_0015 { get; set; }
		public double? CUM_0020 { get; set; }
		public double? CUM_0032 { get; set; }
		public double? CUM_0038 { get; set; }
		public double? CUM_0045 { get; set; }
		public double? CUM_0053 { get; set; }
		public double? CUM_0063 { get; set; }
		public double? CUM_0075 { get; set; }
		public double? CUM_0090 { get; set; }
		public double? CUM_0106 { get; set; }
		public double? CUM_0125 { get; set; }
		public double? CUM_0150 { get; set; }
		public double? CUM_0180 { get; set; }
		public double? CUM_0212 { get; set; }
		public double? CUM_0250 { get; set; }
		public double? CUM_0300 { get; set; }
		public double? CUM_0355 { get; set; }
		public double? CUM_0425 { get; set; }
		public double? CUM_0500 { get; set; }
		public double? CUM_0600 { get; set; }
		public double? CUM_0710 { get; set; }
		public double? PRO_0001 { get; set; }
		public double? PRO_0002 { get; set; }
		public double? PRO_0003 { get; set; }
		public double? PRO_0004 { get; set; }
		public double? PRO_0006 { get; set; }
		public double? PRO_0008 { get; set; }
		public double? PRO_0010 { get; set; }
		public double? PRO_0015 { get; set; }
		public double? PRO_0020 { get; set; }
		public double? PRO_0032 { get; set; }
		public double? PRO_0038 { get; set; }
		public double? PRO_0045 { get; set; }
		public double? PRO_0053 { get; set; }
		public double? PRO_0063 { get; set; }
		public double? PRO_0075 { get; set; }
		public double? PRO_0090 { get; set; }
		public double? PRO_0106 { get; set; }
		public double? PRO_0125 { get; set; }
		public double? PRO_0150 { get; set; }
		public double? PRO_0180 { get; set; }
		public double? PRO_0212 { get; set; }
		public double? PRO_0250 { get; set; }
		public double? PRO_0300 { get; set; }
		public double? PRO_0355 { get; set; }
		public double? PRO_0425 { get; set; }
		public double? PRO_0500 { get; set; }
		public double? PRO_0600 { get; set; }
		public double? PRO_0710 { get; set; }		
		public double? Rundhet { get; set; }	

	}

	/// <summary>
	/// Holds two readings per quantity. Cum212, Cum106, Cum75 and Cum45 carry the same numbers as
	/// CUM_0212, CUM_0106, CUM_0075 and CUM_0045 in CamsizerAnalyse.
	/// </summary>
	public class CamsizerSkipningAnalyse
	{
		public double? Cum212_1 { get; set; }
		public double? Cum212_2 { get; set; }

		public double? Cum106_1 { get; set; }
		public double? Cum106_2 { get; set; }

		public double? Cum75_1 { get; set; }
		public double? Cum75_2 { get; set; }

		public double? Cum45_1 { get; set; }
		public double? Cum45_2 { get; set; }

		public double? D_10_1 { get; set; }
		public double? D_10_2 { get; set; }

		public double? D_50_1 { get; set; }
		public double? D_50_2 { get; set; }

		public double? D_90_1 { get; set; }
		public double? D_90_2 { get; set; }

		public double? Rundhet_1 { get; set; }
		public double? Rundhet_2 { get; set; }

		/// <summary>
		/// Averages any two values passed in and reads no instance state. A missing reading is
		/// ignored rather than treated as 0: (null, null) gives null, (3.0, null) gives 3.0, (null,
		/// 5.0) gives 5.0, and (3.0, 5.0) gives (3.0 + 5.0) / 2 = 4.0.
		/// </summary>
		public double? CalculateAverage(double? value1, double? value2)
		{
			if (!value1.HasValue && !value2.HasValue)
				return null;
			else if (value1.HasValue && !value2.HasValue)
				return value1;
			else if (!value1.HasValue && value2.HasValue)
				return value2;

			// Reached only when both values are present.
			double? sum = value1 + value2;
			double count = 2;
			if (sum == null)
				return null;
			return sum/count;
		}
	}
}
