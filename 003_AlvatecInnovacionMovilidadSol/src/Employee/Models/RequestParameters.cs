/*
 * Bundles base URL, country code, request version, username and token, which every authorized
 * request constructor copies into its base class.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class RequestParameters
    {
        public RequestParameters(string baseUrl, string countryCode, string requestVersion, string username, string token)
        {
            BaseUrl = baseUrl;
            CountryCode = countryCode;
            RequestVersion = requestVersion;
            Username = username;
            Token = token;
        }

        public string BaseUrl { get; }

        public string CountryCode { get; }

        public string Token { get; }

        public string RequestVersion { get; }

        public string Username { get; }
    }
}
