using System.Text.RegularExpressions;

namespace PelneNo.Model.Security
{
    public static class SqlInjection
    {
        // Comment and statement markers, quotes, and SQL keywords that a column name, sort direction,
        // formula, interval or time zone never holds.
        private static readonly Regex Suspicious = new Regex(
            @"--|;|/\*|\*/|'|@@|\bxp_|\b(select|insert|update|delete|drop|alter|create|truncate|exec|execute|union|declare|cast|convert|waitfor)\b",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public static bool CheckForSQLInjection(string input)
        {
            // Null or empty input gives false. A single quote alone gives true, so a name such as
            // O'Brien is flagged. The word boundaries let "selected" pass.
            return !string.IsNullOrEmpty(input) && Suspicious.IsMatch(input);
        }
    }
}
