// Stand-in for the GoApi SDK's IProvidedProperties: the members DataObject implements explicitly and Patch calls.
namespace GoApi.Core
{
    public interface IProvidedProperties
    {
        object this[string propertyName] { get; set; }

        bool HasProperty(string propertyName);

        bool IsProvided(string propertyName);

        void SetIsProvided(string propertyName, bool state);

        void ResetProvidedState(bool state, bool nested);
    }
}
