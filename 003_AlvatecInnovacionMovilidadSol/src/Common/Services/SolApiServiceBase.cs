/*
 * Gives SOL API service classes a shared helper that turns a failed HTTP response into an
 * exception, plus two string constants.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.Common.Services
{
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions;

    public abstract class SolApiServiceBase
    {
        public const string Mobile = "mobile";
        public const string Origin = "Origin";

        protected static async Task HandleHttpStatusCode(HttpResponseMessage response, string url, HttpClient httpClient, string serializedRequest)
        {
            // Success codes return at once, without reading the response body.
            if (!response.IsSuccessStatusCode)
            {
                switch (response.StatusCode)
                {
                    // Unauthorized, GatewayTimeout and ServiceUnavailable each get their own
                    // exception type, which carries only the reason phrase.
                    case HttpStatusCode.Unauthorized:
                        throw new UnauthorizedException(response.ReasonPhrase!);

                    case HttpStatusCode.GatewayTimeout:
                        throw new GatewayTimeoutException(response.ReasonPhrase!);

                    case HttpStatusCode.ServiceUnavailable:
                        throw new ServiceUnavailableException(response.ReasonPhrase!);

                    // Any other failure awaits the response body and passes it to ApiException
                    // with the URL, the client's default headers and the serialized request.
                    default:
                        throw new ApiException(response.ReasonPhrase!, url, httpClient.DefaultRequestHeaders, serializedRequest, await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
            }
        }
    }
}
