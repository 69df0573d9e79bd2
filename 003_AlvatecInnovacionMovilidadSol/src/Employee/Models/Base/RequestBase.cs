/*
 * Base class for employee request models. The constructor stores the base URL, country code and
 * version, picks a language from the current thread's UI culture and sets a 90-second timeout.
 * BaseUrl and TimeoutSeconds are JsonIgnore, so only the JSON-named properties are serialized.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base
{
    using System.Collections.Generic;
    using System.Threading;
    using Newtonsoft.Json;

    public abstract class RequestBase
    {
        protected RequestBase(string baseUrl, string countryCode, string requestVersion)
        {
            BaseUrl = baseUrl;
            CountryCode = countryCode;
            Version = requestVersion;

            // AcceptLanguage is static, so each construction overwrites it for every instance;
            // LanguageCode gets the same value.
            string acceptLanguage = GetAcceptLanguage();
            AcceptLanguage = acceptLanguage;
            LanguageCode = acceptLanguage;

            TimeoutSeconds = 90;
        }

        [JsonProperty("paisCodigo")]
        public string CountryCode { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("matricula")]
        public string Username { get; set; }

        [JsonProperty("idiomaCodigo")]
        public string LanguageCode { get; set; }

        public static string AcceptLanguage { get; private set; }

        [JsonIgnore]
        public int TimeoutSeconds { get; protected set; }

        [JsonIgnore]
        public string BaseUrl { get; }

        /// <summary>
        /// An exact match on the UI culture name wins. Failing that, the first entry containing the
        /// two-letter code is used, so pt-PT gives "pt" and returns pt-BR. Anything else falls back
        /// to es-ES.
        /// </summary>
        private static string GetAcceptLanguage()
        {
            List<string> languageList = new List<string> { "es-ES", "pt-BR", "en-US", "de-DE" };
            if (languageList.Exists(p => p == Thread.CurrentThread.CurrentUICulture.Name))
            {
                return Thread.CurrentThread.CurrentUICulture.Name;
            }
            else if (languageList.Exists(p => p.Contains(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)))
            {
                return languageList.Find(p => p.Contains(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName));
            }

            return "es-ES";
        }
    }
}
