// Stand-in for the GoApi SDK's ITokenStore: where Authorization keeps the token of each client key
// (implemented by BasicInMemoryTokenStore, BasicTokenStore and 008's InMemoryTokenStore).
namespace GoApi.Core
{
    public interface ITokenStore
    {
        Token GetToken(string clientKey);

        void SaveToken(string clientKey, Token token);
    }
}
