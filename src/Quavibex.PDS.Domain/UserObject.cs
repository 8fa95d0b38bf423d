/*
 * Stores a string Content for a UserName, tagged with ObjectType and Version, with an IsPublic
 * flag and a PublicDescription.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class UserObject : BaseEntityWithRegularId
    {
        public String UserName { get; set; }
        public String ObjectType { get; set; }
        public String Version { get; set; }
        public String Content { get; set; }
        public Boolean IsPublic { get; set; }
        public String PublicDescription { get; set; }
    }
}
