/*
 * Takes a person and the reports they can reach, and answers permission and department questions
 * from a copy made at construction.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quavibex.PDS.Domain;

public class PersonAccess{
	public PersonAccess(Person person, IEnumerable<Rapport> reports){
		Person = person;
		Reports = reports;
		// Snapshot of Tilganger: later changes to the person's list are not seen here.
		_permissions = new List<Permission>(person.Tilganger);
	}

	public Person Person { get; private set; }

	public IEnumerable<Rapport> Reports { get; private set; }

	public IList<Permission> UserPermissions => _permissions;

	/// <summary>
	/// Distinct ids of the report departments; a report whose Avdeling is null throws
	/// NullReferenceException.
	/// </summary>
	public IList<int> GetDepartmentsIds(){
		return Reports.Select(r => r.Avdeling.Id).Distinct().ToList();
	}

	public bool HasPermission(PermissionType permission){
		return _permissions.Any(p => p.PermissionType == permission);
	}

	public bool HasAnyPermission(IList<PermissionType> permissionsAllowed){
		// Returns false when the allowed list is empty or when the person has no permissions.
		return _permissions.Any(p => permissionsAllowed.Any(perm => perm == p.PermissionType));
	}
	
	private readonly List<Permission> _permissions;
}
