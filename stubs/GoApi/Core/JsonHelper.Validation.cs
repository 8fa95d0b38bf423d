// Stand-in for the missing half of the GoApi SDK's partial JsonHelper: the one member CollectFieldMessages calls.
// A field of the envelope's "validation.fields" is {"<name>": {"__message": "<text>", "<nested name>": {...}}}.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace GoApi.Core
{
    public partial class JsonHelper
    {
        /// <summary>
        /// Creates the field for the given property, with its "__message" and an empty list for nested fields,
        /// and adds it to the given list (a "__message" property is not a field and is not added).
        /// </summary>
        private static ValidationInfo.ValidationInfoField CreateValidationInfoField(JProperty property, List<ValidationInfo.ValidationInfoField> fieldErrors)
        {
            var field = new ValidationInfo.ValidationInfoField(property.Name, (string)(property.Value as JObject)?["__message"], new List<ValidationInfo.ValidationInfoField>());
            if (property.Name != "__message")
            {
                fieldErrors.Add(field);
            }
            return field;
        }
    }
}
