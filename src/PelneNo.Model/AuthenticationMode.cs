/*
 * Which sign-in method applies: password, Azure AD, or Mixed.
 */
namespace PelneNo.Model
{
    public enum AuthenticationMode
    {
        Password,
        AzureAd,
        Mixed
    }
}
