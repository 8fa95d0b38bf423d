/*
 * Fixed registry of the known permissions, keyed by PermissionType, each entry holding a display
 * name. The static constructor fills the dictionary once, before the first member is used. After
 * that, the class is read only through All, HasPermission, GetDescription and GetPermission. Each
 * of these returns the shared Permission instances held in the dictionary.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quavibex.PDS.Domain;

public static class Permissions{
	/// <summary>
	/// Dictionary.Add throws on a duplicate key, so registering one type twice would make type
	/// initialization fail and every later use of the class throw. There are 18 entries.
	/// </summary>
	static Permissions(){
		_permissions = new Dictionary<PermissionType, Permission>();
		_permissions.Add(PermissionType.RegisterLabData, new Permission("Registrere labdata", PermissionType.RegisterLabData));
		_permissions.Add(PermissionType.RegisterOppredningData,
						new Permission("Registrere oppredningsdata", PermissionType.RegisterOppredningData));
		_permissions.Add(PermissionType.RegisterGruveData, new Permission("Registrere gruvedata", PermissionType.RegisterGruveData));
		_permissions.Add(PermissionType.RegisterSkipningData,
						new Permission("Registrere skipningsdata", PermissionType.RegisterSkipningData));
		_permissions.Add(PermissionType.ApproveLabData, new Permission("Godkjenne labdata", PermissionType.ApproveLabData));
		_permissions.Add(PermissionType.ApproveGruveData, new Permission("Godkjenne gruvedata", PermissionType.ApproveGruveData));
		_permissions.Add(PermissionType.ApproveOppredningData,
						new Permission("Godkjenne oppredningsdata", PermissionType.ApproveOppredningData));
		_permissions.Add(PermissionType.ApproveSkipningData, new Permission("Godkjenne skipningsdata", PermissionType.ApproveSkipningData));
		_permissions.Add(PermissionType.Administrator, new Permission("Administrator", PermissionType.Administrator));
		_permissions.Add(PermissionType.EditCustomReports, new Permission("Redigere rapporter", PermissionType.EditCustomReports));
		_permissions.Add(PermissionType.GruveAdministrator, new Permission("Administrere gruvedata", PermissionType.GruveAdministrator));
		_permissions.Add(PermissionType.SkipningAdministrator,
						new Permission("Administrere skipningsdata", PermissionType.SkipningAdministrator));
		_permissions.Add(PermissionType.LabAdministrator, new Permission("Administrere labdata", PermissionType.LabAdministrator));
		_permissions.Add(PermissionType.OppredningAdministrator, new Permission("Administrere oppredningsdata", PermissionType.OppredningAdministrator));
		_permissions.Add(PermissionType.GenerateTiaDaily, new Permission("Generere Tia Daily", PermissionType.GenerateTiaDaily));
		_permissions.Add(PermissionType.CreateOppdrag, new Permission("Opprette oppdrag", PermissionType.CreateOppdrag));
		_permissions.Add(PermissionType.LesOppredningEop, new Permission("Lesetilgang til Oppredning EOP", PermissionType.LesOppredningEop));
		_permissions.Add(PermissionType.RegistrerLasterapport, new Permission("Registrere lasterapport", PermissionType.RegistrerLasterapport));
	}

	/// <summary>
	/// Builds a new list on each read, so callers can change the list without affecting the
	/// registry, but the Permission objects inside are shared.
	/// </summary>
	public static IList<Permission> All => _permissions.Values.ToList();

	/// <summary>
	/// Tells whether a type is registered here, not whether any user holds it. It copies and scans
	/// all 18 entries on every call.
	/// </summary>
	public static bool HasPermission(PermissionType permissionType){
		return All.Any(p => p.PermissionType == permissionType);
	}

	/// <summary>
	/// The indexer throws KeyNotFoundException for a type that has no entry, and GetPermission
	/// behaves the same way.
	/// </summary>
	public static string GetDescription(PermissionType permissionType){
		return _permissions[permissionType].Name;
	}

	public static Permission GetPermission(PermissionType permissionType){
		return _permissions[permissionType];
	}

#region Fields

	private static readonly Dictionary<PermissionType, Permission> _permissions;

#endregion
}
