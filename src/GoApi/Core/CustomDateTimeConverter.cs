/*
 * Writes DateTime values as date-only strings and reads dates back from the leading year-month-day
 * digits of a string, ignoring any time part; JSON null and empty strings are allowed only for
 * DateTime?.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace GoApi.Core
{
	public class CustomDateTimeConverter : JsonConverter
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			if (value == null)
			{
				writer.WriteNull();
				return;
			}
			var dt = value as DateTime?;
			if (dt == null)
				throw new JsonSerializationException("Cannot convert a value of type " + value.GetType().FullName);

			// The time of day is dropped; a value that is not a DateTime throws instead of being
			// written.
			writer.WriteValue(dt.Value.ToString("yyyy-MM-dd"));
		}

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// True only for DateTime?, which lets null and empty input become null instead of
			// throwing.
			var isNullable = Nullable.GetUnderlyingType(objectType) != null;
			if (reader.TokenType == JsonToken.Null)
			{
				if (isNullable)
					return null;
				throw new JsonSerializationException("Cannot convert null value to DateTime.");
			}
			// conver to datetime direct if it is Date or Datetime value
			if (reader.ValueType == typeof(DateTime) || reader.ValueType == typeof(DateTime?))
				return reader.Value;

			// parse only year, month and date
			var str = reader.Value.ToString();
			if (string.IsNullOrEmpty(str))
			{
				if (isNullable)
					return null;
				throw new JsonSerializationException("Cannot convert empty value to DateTime.");
			}
			// \A anchors at the start and nothing anchors the end, so a trailing time part is
			// ignored; digit runs too long for int fail TryParse and give the same exception.
			var match = Regex.Match(str, @"\A(\d+)-(\d+)-(\d+)");
			if (!match.Success)
				throw new JsonSerializationException("Unexpected token parsing date. Expected String, got " + str + ".");

			int year;
			if (!int.TryParse(match.Groups[1].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out year))
				throw new JsonSerializationException("Unexpected token parsing date. Expected String, got " + str + ".");
			int month;
			if (!int.TryParse(match.Groups[2].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out month))
				throw new JsonSerializationException("Unexpected token parsing date. Expected String, got " + str + ".");

			int day;
			if (!int.TryParse(match.Groups[3].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out day))
				throw new JsonSerializationException("Unexpected token parsing date. Expected String, got " + str + ".");

			// Out-of-range parts such as month 13 make this constructor throw
			// ArgumentOutOfRangeException rather than JsonSerializationException.
			return new DateTime(year, month, day);
		}
	}
}
