/*
 * Body of a regular password change: current and new passwords are serialized under fixed JSON
 * keys, and connection data and token come from RequestParameters.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class ChangePasswordRequest : AuthorizedRequestBase
    {
        public ChangePasswordRequest(RequestParameters parameters)
            : base(parameters.BaseUrl, parameters.CountryCode, parameters.RequestVersion, parameters.Username, parameters.Token)
        {
        }

        [JsonProperty("contrasenaActual")]
        public string CurrentPassword { get; set; }

        [JsonProperty("contrasenaNueva")]
        public string NewPassword { get; set; }
    }
}
