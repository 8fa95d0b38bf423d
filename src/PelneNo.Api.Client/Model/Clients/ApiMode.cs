/*
 * Chooses which URLs ApiSettings.Resolve returns; any value other than Debug or Test gets the Prod
 * URL.
 */
namespace PelneNo.Api.Model.Clients
{
    public enum ApiMode
    {
        Debug,
        Test,
        Prod
    }
}
