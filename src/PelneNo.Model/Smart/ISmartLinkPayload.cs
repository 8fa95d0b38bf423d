/*
 * Smart link payloads need only the Id of what the link refers to.
 */
namespace PelneNo.Model.Smart
{
    public interface ISmartLinkPayload
    {
         int Id { get; set; }
    }
}
