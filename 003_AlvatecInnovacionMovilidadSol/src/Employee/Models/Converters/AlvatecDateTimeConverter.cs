/*
 * Converts server date-time strings in one fixed day-first layout to DateTime and back for every
 * model property that names it; on reading, a JSON null or a string that does not match the whole
 * pattern yields null instead of throwing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Globalization;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Converters
{
    public class AlvatecDateTimeConverter : DateTimeConverterBase
    {
        /// <summary>
        /// Day/month/year, a literal T, then 24-hour time; the quoted separators are literal, so
        /// "05/03/..." is the fifth of March, not May the third.
        /// </summary>
        private const string DefaultQueryDateTimeFormat = "dd'/'MM'/'yyyy'T'HH':'mm':'ss";

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.Value == null)
            {
                return null;
            }

            // AssumeLocal treats the zone-less text as local time, so the result has
            // DateTimeKind.Local.
            var parseSucceeded = DateTime.TryParseExact(
                reader.Value.ToString(),
                DefaultQueryDateTimeFormat,
                CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeLocal,
                out var date);

            // A failed parse is returned as a null DateTime? rather than an exception.
            return parseSucceeded
                ? date
                : null as DateTime?;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Formatted in the Gregorian calendar that the server uses. A null value is not handled in this cast.
            writer.WriteValue(((DateTime)value).ToString(DefaultQueryDateTimeFormat, CultureInfo.InvariantCulture));
        }
    }
}
