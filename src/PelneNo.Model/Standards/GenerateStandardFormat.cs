/*
 * Request data for generating a standard format: customer id, user info, file id, an OAuth token
 * and a string parameter.
 */
using PelneNo.Model.Users;

namespace PelneNo.Model.Standards
{
    public class GenerateStandardFormat
    {
        public int CustomerId { get; set; }

        public UserInfo UserInfo { get; set; }

        public string FileId { get; set; }

        public string OAuthToken { get; set; }

        public string Parameter { get; set; }
    }
}
