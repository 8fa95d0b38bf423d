/*
 * Declares the MessageAsset type with no members of its own.
 */
namespace PelneNo.Model.Messaging
{
    public class MessageAsset
    {
    }
}
