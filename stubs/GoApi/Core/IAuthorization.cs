// Stand-in for the GoApi SDK's IAuthorization (not in this repository): what Go and the services are given;
// they only hand it on to DataService as its IAuthorizedHttpClientFactory.
namespace GoApi.Core
{
    public interface IAuthorization : IAuthorizedHttpClientFactory
    {
    }
}
