/*
 * Declares two attributes, both marked with the first: ApiDocsIgnore carries no data and may go on
 * any element repeatedly, while ApiDocsCategory attaches a Category string to classes.
 */
using System;

namespace GoApi.Core
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    [ApiDocsIgnore]
    public class ApiDocsIgnoreAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    [ApiDocsIgnore]
    public class ApiDocsCategoryAttribute : Attribute
    {
        public string Category { get; }

        public ApiDocsCategoryAttribute(string Category) => this.Category = Category;
    }
}
