/*
 * Describes a server validation failure: a summary, an exception name, a log reference, a
 * unique-constraint flag and a tree of field errors, where each field can nest its own.
 */
using System.Collections.Generic;
using System.Linq;

namespace GoApi.Core
{
    public class ValidationInfo
    {
        public string Summary { get; set; }
        public string Exception { get; set; }
        public string ErrorLogReference { get; set; }
        public List<ValidationInfoField> FieldsErrors { get; set; }
        public bool UniqueConstraintException { get; set; }

        public class ValidationInfoField
        {
            public ValidationInfoField() { }
            public ValidationInfoField(string fieldName, string message, IEnumerable<ValidationInfoField> fieldsErrors = null)
            {
                FieldName = fieldName;
                Message = message;
                // A null sequence stays null rather than empty; any other is copied into a new
                // list.
                FieldsErrors = fieldsErrors != null ? fieldsErrors.ToList() : null;
            }

            public string FieldName { get; set; }
            public string Message { get; set; }
            public List<ValidationInfoField> FieldsErrors { get; set; }
        }
    }
}
