using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace GoApi.Core
{
    /// <summary>
    /// Helps serialize and deserialize json strings using the Newtonsoft.Json serializer
    /// </summary>
    public partial class JsonHelper
    {
        /// <summary>
        /// Serializes the specified object into a json string 
        /// using the global default settings if the given settings is null.
        /// </summary>
        /// <param name="value">The object to serialize.</param>
        /// <param name="settings">The settings.</param>
        /// <returns>Serialized json string</returns>
        public static string Serialize(object value, JsonSerializerSettings settings = null)
        {
            // DefaultSettings builds a new instance on each access, so nothing mutated here leaks
            // into later calls.
            if (settings == null)
            {
                settings = DefaultSettings;
            }

            // Use a different serializer for DataObjects ...
            if (value is DataObject)
            {
                // Copying keeps the caller's settings object untouched. Only the top-level value
                // is tested, so a DataObject nested in a plain wrapper is serialized with the
                // original resolver. This resolver is not camel-cased, so DataObject property
                // names follow member names unless attributes rename them.
                settings = new JsonSerializerSettings(settings) { ContractResolver = new DataObjectChangeMapContractResolver() };
            }

            return JsonConvert.SerializeObject(value, settings);
        }

        /// <summary>
        /// Builds a string representation of the given date time in the 'Iso format'
        /// that the REST API expects.
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        /// <returns>Iso format date time</returns>
        public static string DateTimeToIso(DateTime? dateTime)
        {
            // Null in gives null out. The format has no offset and no fractional seconds, so Kind
            // is ignored and sub-second precision is dropped.
            return dateTime?.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The DateTime format in which all DateTime members are parsed and serialized
        /// </summary>
        public const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss";

        /// <summary>
        /// Deserializes the specified json into an instance of type T 
        /// using the global default settings if the given settings is null.
        /// </summary>
        /// <typeparam name="T">The Type of the instance to deserialize</typeparam>
        /// <param name="json">The json representation of an T</param>
        /// <param name="settings">The json serializer settings.</param>
        /// <returns>A deserialized instance of the specified type</returns>
        public static T Deserialize<T>(string json, JsonSerializerSettings settings = null)
        {
            if (settings == null)
            {
                settings = DefaultSettings;
                // Safe to overwrite because the settings are a fresh copy. Caller-supplied
                // settings keep their own resolver, so private setters are then not populated.
                settings.ContractResolver = new PrivateSettersContractResolver();
            }
            return JsonConvert.DeserializeObject<T>(json, settings);
        }

        /// <summary>
        /// Gets the API result object from a json string.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>ApiResult instance, or null when the json holds no success flag</returns>
        public static ApiResult GetApiResultObject(string json)
        {
            // Throws JsonReaderException when the text is not a JSON object, e.g. an array.
            JObject jObject = JObject.Parse(json);

            var successToken = jObject.SelectToken("success");
            if (successToken == null)
            {
                // A null return means the payload is not an API envelope.
                return null;
            }

            var dataToken = jObject.SelectToken("data");
            // Objects and arrays come out as JSON text. A plain JValue's ToString gives the bare
            // value, so strings are rewritten below to keep their quotes and escaping, e.g. abc
            // becomes "abc".
            var dataTokenAsString = dataToken?.ToString();
            if ((dataToken != null) && dataToken.Type == JTokenType.String)
            {
                dataTokenAsString = dataToken.ToString(Formatting.None);
            }
            if ((dataToken != null) && dataToken.Type == JTokenType.Boolean)
            {
                // Booleans get wrapped in quotes, so Data holds a JSON string, not a JSON boolean.
                dataTokenAsString = $"\"{dataTokenAsString}\"";
            }
            long? count = null;
            var countToken = jObject.SelectToken("count");
            // Count is set only when data is an integer and count parses as a long. It stays null
            // in every other case, including a list payload with a count.
            if ((dataToken != null) && (countToken != null) && (dataToken.Type == JTokenType.Integer) && long.TryParse(countToken.ToString(), out long num))
            {
                count = num;
            }
            var validationToken = jObject.SelectToken("validation");
            ValidationInfo validation = null;
            if (validationToken != null)
            {
                validation = GetValidationInfo(validationToken.ToString());
                if (validation.Exception == "ApiUniqueConstraint")
                {
                    validation.UniqueConstraintException = true;
                }
            }

            return new ApiResult
            {
                Success = successToken.ToObject<bool>(),
                Data = dataTokenAsString,
                Count = count,
                Validation = validation
            };

        }

        /// <summary>
        /// Operate on a token with each iteration being a class property of the TypeInfo
        /// needed in order to read the "fields" section.
        /// </summary>
        /// <param name="fieldsToken">The fields token.</param>
        /// <param name="fieldErrors">The field errors.</param>
        private static void CollectFieldMessages(JProperty fieldsToken, List<ValidationInfo.ValidationInfoField> fieldErrors)
        {
            // Create a new TypeInfo object
            ValidationInfo.ValidationInfoField validationInfoField = CreateValidationInfoField(fieldsToken, fieldErrors);
            // A property whose value has no children returns here. Its FieldsErrors is left as an
            // empty list rather than nulled.
            if (!fieldsToken.Children().FirstOrDefault().Children().Any())
            {
                return;
            }

            // Operate on a token with each iteration being a class property of the TypeInfo
            // needed in order to read the "__message"
            foreach (JProperty child in fieldsToken.Children().First().Children<JProperty>())
            {
                // A child of unexpected shape is skipped silently, so one malformed field does not
                // abort the remaining ones.
                try
                {
                    ValidationInfo.ValidationInfoField fieldInfoField = CreateValidationInfoField(child, validationInfoField.FieldsErrors);

                    // Get the Field token
                    JProperty fieldToken = (JProperty)child.Children().First().First();
                    // "__message" marks a leaf. Any other name is a nested object and is walked
                    // recursively.
                    if (fieldToken.Name != "__message")
                    {
                        CollectFieldMessages(fieldToken, fieldInfoField.FieldsErrors);
                    }

                    // null when nothing was added to it
                    if (!fieldInfoField.FieldsErrors.Any())
                    {
                        fieldInfoField.FieldsErrors = null;
                    }
                }
                catch { }

            }


            // null when nothing was added to it
            if (!validationInfoField.FieldsErrors.Any())
            {
                validationInfoField.FieldsErrors = null;
            }
        }

        /// <summary>
        /// Gets the validation info that the server returned.
        /// </summary>
        /// <param name="validationJson">The validation json.</param>
        /// <returns>ValidationInfo instance</returns>
        private static ValidationInfo GetValidationInfo(string validationJson)
        {
            // Parsed twice. The typed pass fills the scalar members, and the JObject is walked by
            // hand because "fields" is keyed by field name.
            JObject json = JObject.Parse(validationJson);
            // Null settings here means private setters are populated.
            ValidationInfo validation = Deserialize<ValidationInfo>(validationJson);

            // Get the fields token
            JToken token = json.SelectToken("fields");
            if (token != null)
            {
                validation.FieldsErrors = new List<ValidationInfo.ValidationInfoField>();

                // Operate on a token with each iteration being a class property of the TypeInfo
                foreach (JProperty child in token.Children<JProperty>())
                {
                    CollectFieldMessages(child, validation.FieldsErrors);
                }
            }

            // Assemble the validation summary from the field errors
            if ((validation.Summary == null) && (validation.FieldsErrors != null))
            {
                StringBuilder summary = new StringBuilder();
                // Collect the existing error reasons
                foreach (var validationInfoField in validation.FieldsErrors)
                {
                    CollectMessages(validationInfoField.FieldName, validationInfoField, summary);
                }
                // AppendLine leaves a trailing newline. With no messages at all the summary is an
                // empty string.
                validation.Summary = summary.ToString();
            }

            return validation;
        }

        /// <summary>
        /// Collects the validation messages from fields to build the validation summary text.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="validationInfoField">The validation information field.</param>
        /// <param name="summary">The summary.</param>
        private static void CollectMessages(string fieldName, ValidationInfo.ValidationInfoField validationInfoField, StringBuilder summary)
        {
            // Depth-first, so a parent's message precedes its children's. Field names accumulate
            // as dot-separated prefixes.
            if (validationInfoField.Message != null)
            {
                summary.AppendLine($"{fieldName}: {validationInfoField.Message}");
            }

            if (validationInfoField.FieldsErrors == null)
            {
                return;
            }

            foreach (ValidationInfo.ValidationInfoField info in validationInfoField.FieldsErrors)
            {
                CollectMessages($"{fieldName}.{info.FieldName}", info, summary);
            }
        }

        /// <summary>
        /// Returns the default settings for the Newtonsoft.Json serializer,
        /// using the JsonHelper default ContractResolver, reference loop handling, date handling and converters.
        /// </summary>
        public static JsonSerializerSettings DefaultSettings => new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(), 
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            MissingMemberHandling = MissingMemberHandling.Ignore,
            DateTimeZoneHandling = DateTimeZoneHandling.RoundtripKind,
            DateParseHandling = DateParseHandling.None,
            Converters = new List<JsonConverter> { new CustomDateTimeConverter() }
        };

        /// <summary>
        /// For private data contracts; some entities exposed by the API have
        /// getter only properties but the data contract must be serializable,
        /// so we have to expose it as a private setter and camelCased
        /// </summary>
        internal class PrivateSettersContractResolver : CamelCasePropertyNamesContractResolver
        {
            /// <summary>
            /// Only properties the base resolver marks read-only are touched. GetSetMethod(true)
            /// also finds non-public setters, so a get-only property with no setter at all stays
            /// read-only. Fields are left as they are.
            /// </summary>
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty prop = base.CreateProperty(member, memberSerialization);
                if (!prop.Writable)
                {
                    var property = member as PropertyInfo;
                    if (property != null)
                    {
                        bool hasPrivateSetter = property.GetSetMethod(true) != null;
                        prop.Writable = hasPrivateSetter;
                    }
                }
                return prop;
            }
        }

        /// <summary>
        /// Contract resolver that only serializes the changed properties of a DataObject. This avoids updating fields that are ReadOnly
        /// and are essentially configured by the server.
        /// </summary>
        internal class DataObjectChangeMapContractResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(System.Reflection.MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                // The predicate runs per instance at serialization time. Nested DataObjects in the
                // graph are filtered by their own change maps too.
                property.ShouldSerialize = ShouldSerialize(property);
                return property;
            }

            protected Predicate<object> ShouldSerialize(JsonProperty jsonProperty)
            {
                return (instance) =>
                {
                    var dataObject = instance as DataObject;
                    // An object without a snapshot, or any non-DataObject, serializes every
                    // property.
                    if ((dataObject == null) || (!dataObject.HasSnapshot()))
                    {
                        return true;
                    }

                    // The match is on the serialized name, so change-map entries must use exactly
                    // that spelling and casing.
                    return dataObject.GetChangeMap().Contains(jsonProperty.PropertyName);
                };
            }
        }
    }
}
