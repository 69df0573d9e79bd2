/*
 * Header helpers that HttpCall calls in order: remove old headers, ask for compressed replies,
 * then set the Bearer token and Accept-Language.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Services.Extensions
{
    public static class HttpClientExtensions
    {
        #region Constantes

        /// <summary>
        /// Public, so HttpCall can use it as the media type of the request body.
        /// </summary>
        public const string Json = "application/json";
        private const string AcceptLanguageHeaderName = "Accept-Language";
        private const string Bearer = "Bearer";

        #endregion

        #region Public



        public static void AddAcceptEncoding(this HttpClient client)
        {
            // Asks the server for gzip or deflate encoded replies by adding both to
            // Accept-Encoding.
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
        }

        /// <summary>
        /// Add appends, so calling this twice without RemoveHeaders in between sends two
        /// Accept-Language values.
        /// </summary>
        public static void AddAcceptLanguage(this HttpClient client, string acceptLanguage) => client.DefaultRequestHeaders.Add(AcceptLanguageHeaderName, acceptLanguage);

        public static void AddAuthorizationHeadersAndAcceptLanguage(this HttpClient client, Token token, string acceptLanguage)
        {

            // Produces the header "Authorization: Bearer " followed by the token value.
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(Bearer, token.Value);

            client.AddAcceptLanguage(acceptLanguage);
        }

        /// <summary>
        /// Clears Accept and drops Authorization and Accept-Language so they can be set again.
        /// </summary>
        public static void RemoveHeaders(this HttpClient client)
        {
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Remove("Authorization");
            client.DefaultRequestHeaders.Remove(AcceptLanguageHeaderName);
        }

        #endregion
    }
}
