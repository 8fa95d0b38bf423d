/*
 * Extension methods that stamp audit fields on entities from either a UserInfo or a User. The
 * created-by helpers also set CreatedDate, and the modified-by helpers set LastModified, both to
 * the current UTC time. SetOwner and SetResponsible write only user fields.
 */
using PelneNo.Model.Users;
using System;

namespace PelneNo.Model.Auditing
{
	public static class Audit
	{
		/// <summary>
		/// A null user clears the creator id and name, but CreatedDate is still stamped.
		/// </summary>
		public static void SetCreatedBy(this ICreatedBy entity, UserInfo user)
		{
			if (user == null)
			{
				entity.CreatedByUserId = null;
				entity.CreatedByUser = null;
			}
			else
			{
				entity.CreatedByUserId = user.UserId;
				entity.CreatedByUser = user.FullName;
			}
			entity.CreatedDate = DateTime.UtcNow;
		}

		public static void SetCreatedBy(this ICreatedBy entity, User user)
		{
			entity.CreatedByUserId = user?.UserId;
			entity.CreatedByUser = user?.FullName;
			entity.CreatedDate = DateTime.UtcNow;
		}

		public static void SetCreatedBy(this ICreatedNullableBy entity, UserInfo user)
		{
			if (user == null)
			{
				entity.CreatedByUserId = null;
				entity.CreatedByUser = null;
			}
			else
			{
				entity.CreatedByUserId = user.UserId;
				entity.CreatedByUser = user.FullName;
			}
			entity.CreatedDate = DateTime.UtcNow;
		}

		/// <summary>
		/// Sets only the owner fields, with no timestamp, and a null user clears both of them.
		/// </summary>
		public static void SetOwner(this IOwnedBy entity, UserInfo user)
		{
			if (user == null)
			{
				entity.OwnerUserId = null;
				entity.Owner = null;
			}
			else
			{
				entity.OwnerUserId = user.UserId;
				entity.Owner = user.FullName;
			}


		}

		/// <summary>
		/// Unlike the created-by helpers, these read the user without a null check, so callers must
		/// pass a user.
		/// </summary>
		public static void SetModifiedBy(this IModifiedBy entity, UserInfo user)
		{
			entity.LastModifiedByUserId = user.UserId;
			entity.LastModifiedByUser = user.FullName;
			entity.LastModified = DateTime.UtcNow;
		}

		public static void SetModifiedBy(this IModifiedBy entity, User user)
		{
			entity.LastModifiedByUserId = user.UserId;
			entity.LastModifiedByUser = user.FullName;
			entity.LastModified = DateTime.UtcNow;
		}

		/// <summary>
		/// Copies the user's id, full name and display name, so user must not be null.
		/// </summary>
		public static void SetResponsible(this IResponsible entity, UserInfo user)
		{
			entity.ResponsibleUserId = user.UserId;
			entity.ResponsibleUser = user.FullName;
			entity.ResponsibleDisplayName = user.DisplayName;
		}

		public static void SetResponsible(this IResponsible entity, User user)
		{
			entity.ResponsibleUserId = user.UserId;
			entity.ResponsibleUser = user.FullName;
			entity.ResponsibleDisplayName = user.DisplayName;
		}
	}
}
