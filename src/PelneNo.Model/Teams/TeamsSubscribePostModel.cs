/*
 * Teams subscription request that adds terms agreement, organization and the user's name to the
 * context identity.
 */
namespace PelneNo.Model.Teams
{
    public class TeamsSubscribePostModel : TeamsContextPostModel
    {
        public bool AgreeTerms { get; set; }
        public string OrgName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Boardhash { get; set; }

        public override string ToString()
        {
            string options = base.ToString();
            return $"{options}, agree: {AgreeTerms}, org: {OrgName}, first: {FirstName}, last: {LastName}";
        }
    }

}
