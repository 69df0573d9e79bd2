using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alvatec.Innovacion.Movilidad.Core.Converters
{
    /// <summary>
    /// Reads enums from strings like StringEnumConverter, but a string that matches no member
    /// reads as the default value given to the constructor.
    /// </summary>
    public class SafeStringEnumConverter : StringEnumConverter
    {
        public SafeStringEnumConverter(object defaultValue)
        {
            DefaultValue = defaultValue;
        }

        public object DefaultValue { get; }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            try
            {
                return base.ReadJson(reader, objectType, existingValue, serializer);
            }
            catch (JsonSerializationException)
            {
                return DefaultValue;
            }
        }
    }
}
