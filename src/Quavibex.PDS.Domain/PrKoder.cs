/*
 * Named process codes, each a getter returning the same four-digit string literal every time. The
 * values are strings, so callers match them as text and never as numbers.
 */
namespace Quavibex.PDS.Domain;

public static class PrKoder{
	/// <summary>
	/// A code passed in as a number, or with stray spaces, will not equal these strings.
	/// </summary>
	public static string Finknuser => "2001";
	public static string Paagang => "3000";
	public static string Molle1 => "3011";
	public static string Molle2 => "3021";

	public static string Molle3 => "3031";
	public static string Molle4 => "3041";

	public static string GrovKonsTyngde => "3505";
	public static string FinKonsTyngde => "3506";
	public static string GrovRensAvgang => "3522";
	public static string FinRensAvgang => "3532";
	public static string FinRensAvgangRougher => "3542";
	public static string Kons4 => "4003";
	public static string Kons2B => "4004";
	public static string Kons2A => "4021";
	public static string C6 => "5001";
	public static string F1 => "5110";
	public static string F2 => "5120";
	public static string F3 => "5130";
	public static string F4 => "5140";
	/// <summary>
	/// The four SiloOverforing codes run consecutively from 5171 to 5174, each getter named for a
	/// pair of the F1 to F4 codes above.
	/// </summary>
	public static string SiloOverforing_F4_F1 => "5171";
	public static string SiloOverforing_F4_F2 => "5172";
	public static string SiloOverforing_F1_F3 => "5173";
	public static string SiloOverforing_F2_F3 => "5174";
	public static string Kis => "7001";
	public static string Magnetitt => "6201";
	public static string VektMateriale=> "5081";
	public static string MicrodensePaagang => "9900";
	public static string MicrodenseProduserteTonn => "9901";

}
