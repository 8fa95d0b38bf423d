/*
 * Wraps a list of values; Values starts empty, so GetAllValues can add each page to it directly.
 */
namespace PelneNo.Api.Model.V1
{
    public class DataValueList
    {
        public List<DataValue> Values { get; set; } = new List<DataValue>();
    }
}
