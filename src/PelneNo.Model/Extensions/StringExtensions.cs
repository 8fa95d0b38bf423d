using System;
using System.Text.RegularExpressions;

namespace PelneNo.Model.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Each run of CR or LF characters becomes a single &lt;br&gt;, so "\r\n\r\n" gives one
        /// &lt;br&gt;. A null s throws.
        /// </summary>
        public static string AsValidHtml(this string s)
        {
            s = Regex.Replace(s, @"[\r\n]+", "<br>");

            return s;
        }

        public static string Left(this string s, int length)
        {
            if (s == null)
                return s;
            else
            {
                // A negative length is clamped to 0, which returns an empty string.
                length = Math.Max(length, 0);
                if (s.Length > length)
                    return s.Substring(0, length);
                else
                    return s;
            }
        }
        /// <summary>
        /// Strips every leading char found in character, not a string prefix. A fully stripped
        /// value becomes "0", so "000" gives "0" and "0012" gives "12".
        /// </summary>
        public static string RemoveLeadingCharacter(this string s, string character)
        {
            if (string.IsNullOrWhiteSpace(s))
                return s;
            s = s.TrimStart(character.ToCharArray());
            s = s.Length > 0 ? s : "0";

            return s;
        }

        /// <summary>
        /// Lower-cases the leading run of capitals. "URLValue" becomes "urlValue", "Foo" becomes
        /// "foo", and "fOO" is left unchanged.
        /// </summary>
        public static string ToCamelCase(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }

            if (!char.IsUpper(s[0]))
            {
                return s;
            }

			char[] chars = s.ToCharArray();

			for (int i = 0; i < chars.Length; i++)
			{
				// With a single leading capital, only the first letter is lowered.
				if (i == 1 && !char.IsUpper(chars[i]))
				{
					break;
				}

				bool hasNext = (i + 1 < chars.Length);
				// The last capital before a lowercase letter stays upper, since it starts the next
				// word, as with the V in "URLValue".
				if (i > 0 && hasNext && !char.IsUpper(chars[i + 1]))
				{
					// if the next character is a space, which is not considered uppercase 
					// (otherwise we wouldn't be here...)
					// we want to ensure that the following:
					// 'FOO bar' is rewritten as 'foo bar', and not as 'foO bar'
					// The code was written in such a way that the first word in uppercase
					// ends when if finds an uppercase letter followed by a lowercase letter.
					// now a ' ' (space, (char)32) is considered not upper
					// but in that case we still want our current character to become lowercase
					if (char.IsSeparator(chars[i + 1]))
					{
						chars[i] = ToLower(chars[i]);
					}
					break;
				}
					
				chars[i] = ToLower(chars[i]);
			}

            return new string(chars);
        }

        private static char ToLower(char c)
        {
            // Invariant casing makes the result independent of the current culture, so 'I' always
            // becomes 'i'.
            return char.ToLowerInvariant(c);    
        }
    }
}
