namespace Quavibex.PDS.Domain.Infrastructure
{
    public interface Handles<T> where T : IDomainEvent
    {
        void Handle(T args);
    }
}
