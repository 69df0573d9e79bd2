/*
 * Base for requests that need a session token; it passes URL, country and version on to
 * RequestBase and keeps the token out of the serialized JSON body.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base
{
    public class AuthorizedRequestBase : RequestBase
    {
        protected AuthorizedRequestBase(string baseUrl, string countryCode, string requestVersion, string username, string token)
            : base(baseUrl, countryCode, requestVersion)
        {
            Username = username;
            Token = token;
        }

        [JsonIgnore]
        public string Token { get; }
    }
}
