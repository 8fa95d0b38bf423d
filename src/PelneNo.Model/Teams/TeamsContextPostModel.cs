/*
 * Teams user identity posted by a client.
 */
namespace PelneNo.Model.Teams
{
    public class TeamsContextPostModel
    {
        public string UserObjectId { get; set; }
        public string UserPrincipalName { get; set; }
        public string Tid { get; set; }

        /// <summary>
        /// Formats the three identifiers with short labels for a single-line trace of the posted
        /// context.
        /// </summary>
        public override string ToString()
        {
            return $"oid: {UserObjectId}, upn: {UserPrincipalName}, tid: {Tid}";
        }
    }
}
