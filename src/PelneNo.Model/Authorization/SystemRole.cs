/*
 * Defines role requirement constants and the known system roles, each role pairing a name with a
 * fixed id. SystemRoles.List holds the role objects, and Get and GetById look roles up there by
 * name or by id. UserAccessLevel carries access flags plus an optional asset role.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Authorization
{
	public static class SystemRoles{
		
		/// <summary>
		/// Each constant's value is its own name through nameof, so RequiresAdmin equals the string
		/// "RequiresAdmin", and renaming a constant changes its value.
		/// </summary>
		public const string RequiresKaizenAdmin = nameof(RequiresKaizenAdmin);
		public const string RequiresAdmin = nameof(RequiresAdmin);
		public const string RequiresBusinessunitAdmin = nameof(RequiresBusinessunitAdmin);
		public const string RequiresDataAdmin = nameof(RequiresDataAdmin);
		public const string RequiresMessageWriter = nameof(RequiresMessageWriter);
		public const string RequiresBoardDesigner = nameof(RequiresBoardDesigner);
		public const string RequiresA3Admin = nameof(RequiresA3Admin);
		public const string RequiresDeviationAdmin = nameof(RequiresDeviationAdmin);
		public const string RequiresImprovementAdmin = nameof(RequiresImprovementAdmin);
		public const string RequiresProjectAdmin = nameof(RequiresProjectAdmin);
		public const string RequiresStrategyAdmin = nameof(RequiresStrategyAdmin);
		public const string RequiresLearningAdmin = nameof(RequiresLearningAdmin);
		public const string RequiresSystemApi = nameof(RequiresSystemApi);
		public const string RequiresPublicApiAccess = nameof(RequiresPublicApiAccess);



		/// <summary>
		/// Each property builds a new SystemRole on every read, so two reads return different
		/// objects. Compare Role or RoleId rather than references.
		/// </summary>
		public static SystemRole KaizenAdmin => new SystemRole { Role = "KaizenAdmin", RoleId = "ad1f10c8-59f4-4dd7-bcc6-21d076e420b6" };
		public static SystemRole Admin => new SystemRole { Role = "Admin", RoleId = "0a008e8c-250a-4012-9b87-975cac6dc9ab" };
		public static SystemRole Support => new SystemRole { Role = "Support", RoleId = "b934cc9a-dd0e-40f7-97d2-6a029f54cb2f" };
		public static SystemRole BusinessunitAdmin => new SystemRole { Role = "BusinessunitAdmin" , RoleId = "E54206BF-B71A-454C-8DB2-6465C6A9AB90" };
		public static SystemRole BoardDesigner => new SystemRole { Role = "BoardDesigner", RoleId = "dad0f1a4-5ed5-4862-af1f-69d5a4f0113c" };
		public static SystemRole A3Admin => new SystemRole { Role = "A3Admin" , RoleId = "877D64B5-9453-4D95-91B7-F84D4DE43133" };
		public static SystemRole DataAdmin => new SystemRole { Role = "DataAdmin" , RoleId = "3B48FA0D-83CF-45E0-8F4E-FA46CDC57FA4" };
		public static SystemRole MessageWriter => new SystemRole { Role = "MessageWriter", RoleId = "4202BFC0-2D7A-48F1-806D-F5871E6D443F" };
		public static SystemRole DeviationAdmin => new SystemRole { Role = "DeviationAdmin" , RoleId = "8FCEF3C3-D185-419E-B49D-93857862AF8B" };
		public static SystemRole ImprovementAdmin => new SystemRole { Role = "ImprovementAdmin" , RoleId = "81D6CA45-E1FE-4B0C-AE21-49B5E0EE721B" };
		public static SystemRole ProjectAdmin => new SystemRole { Role = "ProjectAdmin", RoleId = "8B3B5738-3B3F-4FEA-9A4C-0FE7D685B4B0" };
		public static SystemRole StrategyAdmin => new SystemRole { Role = "StrategyAdmin" , RoleId = "0F01875E-E688-463A-9111-5ABD2BFD4DFA" };
		public static SystemRole LearningAdmin => new SystemRole { Role = "LearningAdmin" , RoleId = "3D19890A-56C7-4011-A1FD-1844748914DD" };
		public static SystemRole SystemApi => new SystemRole { Role = "SystemApi" , RoleId = "8a1e4c87-ba8f-4c19-beaa-6f8361c90f06" };


		/// <summary>
		/// Filled once from the properties above when the type initialises. Get and GetById return
		/// these shared mutable instances, so changing a returned object's fields also changes
		/// later lookups.
		/// </summary>
		public static List<SystemRole> List = new List<SystemRole>
		{
			KaizenAdmin,
			Admin,
			Support,
			BusinessunitAdmin,
			BoardDesigner,
			SystemApi,
			A3Admin,
			ImprovementAdmin,
			DeviationAdmin,
			ProjectAdmin,
			StrategyAdmin,
			LearningAdmin,
			DataAdmin,
			MessageWriter
		};

		/// <summary>
		/// Matches Role with case-sensitive ordinal equality and returns null when nothing matches.
		/// Any followed by FirstOrDefault scans the list twice but yields the same first match.
		/// </summary>
		public static SystemRole Get(string role)
		{
			SystemRole systemRole = null;
			if (List.Any(r => r.Role == role))
			{
				systemRole = List.FirstOrDefault(r => r.Role == role);
			}

			return systemRole;
		}

		/// <summary>
		/// Ids are stored in mixed letter case and compared case-sensitively, so an id that differs
		/// only in case returns null.
		/// </summary>
		public static SystemRole GetById(string id)
		{
			SystemRole systemRole = null;
			if (List.Any(r => r.RoleId == id))
			{
				systemRole = List.FirstOrDefault(r => r.RoleId == id);
			}

			return systemRole;
		}
	}
	public class SystemRole
	{
		public string RoleId { get; set; }
		public string Role { get; set; }
	}

	/// <summary>
	/// AssetRole is nullable, so a level can carry no asset role alongside the public and
	/// user-admin flags.
	/// </summary>
	public class UserAccessLevel
	{
		public bool IsPublic { get; set; }

		public bool IsUserAdmin { get; set; }

		public AssetRoleType? AssetRole { get; set; }
	}
}
