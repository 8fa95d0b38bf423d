/*
 * An asset user that carries only a full name.
 */
namespace PelneNo.Model.Users
{
    public class AssetUser
    {
        public string FullName { get; set; }
    }
}
