/*
 * Lets shared code read or set the anonymity flag on any implementing model.
 */
namespace PelneNo.Model
{
    public interface ICanBeAnonymous
    {
        bool IsAnonymous { get; set; }
    }
}
