/*
 * Plain entity for a type with alias fields, plus a static lookup that tests an id against a fixed
 * id list.
 */
using System.Collections.Generic;

namespace Quavibex.PDS.Domain;

public class Malmtype : BaseEntityWithRegularId{
	public string Type { get; set; }
	public string AliasType { get; set; }
	public string Forkortelse { get; set; }
	public string TypeEng { get; set; }
	public int? Alias { get; set; }
	public string AliasTekst { get; set; }
	public string AliasForkortelse { get; set; }
	public bool? Aktiv { get; set; }
	public int Malmgruppe { get; set; }
	
	/// <summary>
	/// The list is private and only read by IsInIlmenite, so its five ids never change; any other
	/// id, including 0 or a negative, gives false.
	/// </summary>
	private static readonly List<int> IlmeniteIds = new List<int>{1, 2, 6, 7, 8};

	public static bool IsInIlmenite(int malmId){
		return IlmeniteIds.Contains(malmId);
	}

}
