/*
 * Turns enum values into their names written in upper case, lower case or camel case.
 */
using System;

namespace PelneNo.Model.Extensions
{
        public static class EnumExtensions
        {
			public static string ToStringUpper<T>(this T key) where T : Enum
            {
                return key.ToString().ToUpper();
            }

			public static string ToStringLower<T>(this T key) where T : Enum
            {
                return key.ToString().ToLower();
            }

			/// <summary>
			/// Goes through ToCamelCase, so a value named SmartActionList gives "smartActionList"
			/// and one named KPI gives "kpi".
			/// </summary>
			public static string ToStringCamelCase<T>(this T key) where T : Enum
            {
                return key.ToString().ToCamelCase();
            }
        }
}
