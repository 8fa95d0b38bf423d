/*
 * Entity for a user with a name, contact, an optional department, module links, approval flags and
 * a list of UserPermission entries.
 */
using System.Collections.Generic;

namespace Quavibex.PDS.Domain;

public class Person : BaseEntityWithLongId{
	/// <summary>
	/// Tilganger starts as an empty list so that PersonAccess can copy it right away, because
	/// copying a null list throws; Moduler and Avdeling stay null.
	/// </summary>
	public Person(){
		Tilganger = new List<UserPermission>();
	}

	public string BrukerNavn { get; set; }
	public string Navn { get; set; }
	public string Email { get; set; }
	public int? AvdelingsId { get; set; }
	public Avdeling Avdeling { get; set; }
	public IList<Modul> Moduler { get; set; }
	public int? Adminrolle { get; set; }
	public bool? KanGodkjenneLabDrift { get; set; }
	public bool? KanGodkjenneLabSkipning { get; set; }
	public bool? KanGodkjenneOppredning { get; set; }
	public bool? KanGodkjenneLabKampanjer { get; set; }
	public IList<UserPermission> Tilganger { get; set; }

}
