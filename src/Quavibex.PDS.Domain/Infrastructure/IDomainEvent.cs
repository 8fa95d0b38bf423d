/*
 * An empty marker interface for domain events, plus a handler contract whose type argument must
 * implement that marker.
 */
namespace Quavibex.PDS.Domain.Infrastructure
{
    public interface IDomainEvent
    {
    }

    public interface Handles<T> where T : IDomainEvent
    {
        void Handle(T args);
    }
}
