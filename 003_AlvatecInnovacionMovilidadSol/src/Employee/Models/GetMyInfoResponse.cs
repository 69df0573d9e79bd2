/*
 * Response with the employee's phone number and address read from JSON.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class GetMyInfoResponse : ResponseBase
    {
        [JsonProperty("telefono")]
        public string PhoneNumber { get; set; }

        [JsonProperty("direccion")]
        public string Address { get; set; }
    }
}
