/*
 * Declares the MessageAttachment type with no members of its own.
 */
namespace PelneNo.Model.Messaging
{
    public class MessageAttachment
    {
    }
}
