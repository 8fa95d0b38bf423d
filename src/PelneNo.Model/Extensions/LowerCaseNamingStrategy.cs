/*
 * A Newtonsoft naming strategy that lower-cases every resolved property name, so LastModified
 * becomes "lastmodified".
 */
using Newtonsoft.Json.Serialization;

namespace PelneNo.Model.Extensions
{
    public class LowerCaseNamingStrategy : NamingStrategy
    {
        protected override string ResolvePropertyName(string name)
        {
            return name.ToLower();
        }
    }
}
