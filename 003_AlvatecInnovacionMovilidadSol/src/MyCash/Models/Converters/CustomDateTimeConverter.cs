using Newtonsoft.Json.Converters;
using System.Globalization;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Converters
{
    /// <summary>
    /// Custom DateTime Converter
    /// </summary>
    public class CustomDateTimeConverter : IsoDateTimeConverter
    {
        /// <summary>
        /// Custom DateTime Converter
        /// </summary>
        /// <param name="format">Formato (yyyy-MM-ddTHH:mm:ss)</param>
        public CustomDateTimeConverter(string format)
        {
            // Used for both writing and parsing; a null or empty format falls back to ISO layout.
            DateTimeFormat = format;
            Culture = CultureInfo.InvariantCulture;
        }
    }
}
