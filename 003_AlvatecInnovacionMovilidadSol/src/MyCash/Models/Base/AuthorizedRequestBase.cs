using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base
{
    /// <summary>
    /// Base for requests that carry the user's token; it is sent as the Bearer header, never in
    /// the body.
    /// </summary>
    public abstract class AuthorizedRequestBase : RequestBase
    {
        protected AuthorizedRequestBase(RequestParameters parameters)
            : base(parameters.BaseUrl, parameters.CountryCode)
        {
            Token = parameters.Token;
        }

        [JsonIgnore]
        public Token Token { get; }
    }
}
