/*
 * Pairs a display name with a PermissionType; the parameterless constructor leaves both unset.
 */
namespace Quavibex.PDS.Domain;

public class Permission{
	public Permission(){
	}

	public Permission(string name, PermissionType permissionType){
		Name = name;
		PermissionType = permissionType;
	}

	public string Name { get; set; }
	public PermissionType PermissionType { get; set; }
}
