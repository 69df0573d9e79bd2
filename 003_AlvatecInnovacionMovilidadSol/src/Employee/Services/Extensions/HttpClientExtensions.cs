using System.Net.Http;
using System.Net.Http.Headers;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Services.Extensions
{
    public static class HttpClientExtensions
    {
        private const string Bearer = "Bearer";

        /// <summary>
        /// Sends the token as the Bearer header; a request without a token sends none.
        /// </summary>
        public static void AddAuthorizationHeader(this HttpClient client, string token)
        {
            if (!string.IsNullOrEmpty(token))
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(Bearer, token);
            }
        }
    }
}
