/*
 * String helpers for truncating to a prefix and upper-casing the first character.
 */
using System;

namespace PelneNo.Connector.Common.Extensions;

public static class StringExtensions
{
    public static string Left(this string s, int length)
    {
        // A negative length is clamped to 0, which gives an empty string.
        length = Math.Max(length, 0);

        if (s.Length > length)
        {
            return s.Substring(0, length);
        }

        return s;
    }

    public static string FirstLetterToUpper(this string s)
    {
        if (s.Length > 0)
        {
            var firstLetter = s.Substring(0, 1);
            var rest = s.Substring(1, s.Length - 1);
            // ToUpper uses the current culture.
            return firstLetter.ToUpper() + rest;
        }

        return s;
    }
}
