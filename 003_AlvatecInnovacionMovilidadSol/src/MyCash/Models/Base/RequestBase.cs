using System.Globalization;
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base
{
    /// <summary>
    /// Shared base for MyCash requests; BaseUrl and the timeout stay on the client.
    /// </summary>
    public abstract class RequestBase
    {
        protected RequestBase(string baseUrl, string countryCode)
        {
            BaseUrl = baseUrl;
            CountryCode = countryCode;

            // Static, so the culture of the thread that built the latest request is the one sent.
            var culture = CultureInfo.CurrentUICulture.Name;
            AcceptLanguage = string.IsNullOrEmpty(culture) ? "es-ES" : culture;
            TimeoutSeconds = 90;
        }

        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        public static string AcceptLanguage { get; private set; }

        [JsonIgnore]
        public int TimeoutSeconds { get; protected set; }

        [JsonIgnore]
        public string BaseUrl { get; }
    }
}
