/*
 * Links a Permission to a person by PersonId, and has its own Int32 Id.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class UserPermission : Permission
    {
        public UserPermission()
        {
        }

        /// <summary>
        /// Copies Name and PermissionType from permission but leaves Person unset; a null
        /// permission throws NullReferenceException.
        /// </summary>
        public UserPermission(Int64 personId, Permission permission)
        {
            PersonId = personId;
            Name = permission.Name;
            PermissionType = permission.PermissionType;
        }

        public Int32 Id { get; set; }
        public Int64 PersonId { get; set; }
        public Person Person { get; set; }        
    }
}
