/*
 * Body of a panic-password change: current and new values go under fixed JSON keys, while URL,
 * country, version, username and token are copied from RequestParameters.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class ChangePanicPasswordRequest : AuthorizedRequestBase
    {
        public ChangePanicPasswordRequest(RequestParameters parameters)
            : base(parameters.BaseUrl, parameters.CountryCode, parameters.RequestVersion, parameters.Username, parameters.Token)
        {
        }

        [JsonProperty("contrasenaPanicoActual")]
        public string CurrentPassword { get; set; }

        [JsonProperty("contrasenaPanicoNueva")]
        public string NewPassword { get; set; }
    }
}
