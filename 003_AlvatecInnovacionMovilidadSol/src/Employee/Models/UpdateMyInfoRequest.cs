/*
 * Body for updating the employee's phone number and address, with token and connection data taken
 * from RequestParameters.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class UpdateMyInfoRequest : AuthorizedRequestBase
    {
        public UpdateMyInfoRequest(RequestParameters parameters) 
            : base(parameters.BaseUrl, parameters.CountryCode, parameters.RequestVersion, parameters.Username, parameters.Token)
        {
        }

        [JsonProperty("telefono")]
        public string PhoneNumber { get; set; }
        
        [JsonProperty("direccion")]
        public string Address { get; set; }
    }
}
