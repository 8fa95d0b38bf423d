/*
 * A Newtonsoft naming strategy that upper-cases every resolved property name, so LastModified
 * becomes "LASTMODIFIED".
 */
using Newtonsoft.Json.Serialization;

namespace PelneNo.Model.Extensions
{
    public class UpperCaseNamingStrategy : NamingStrategy
    {
        protected override string ResolvePropertyName(string name)
        {
            return name.ToUpper();
        }
    }
}
