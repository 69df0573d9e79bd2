/*
 * Immutable bundle of base URL, country code and token. Callers hand it to each request
 * constructor, and the base request takes its values from it.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models
{
    public class RequestParameters
    {
        public RequestParameters(string baseUrl, string countryCode, Token token)
        {
            BaseUrl = baseUrl;
            CountryCode = countryCode;
            Token = token;
        }

        public string BaseUrl { get; }
        public string CountryCode { get; }
        public Token Token { get; }
    }
}
