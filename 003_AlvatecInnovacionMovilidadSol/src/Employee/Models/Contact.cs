/*
 * A contact entry in GetContactsResponse, mapping a description and phone number from JSON.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class Contact
    {
        [JsonProperty("descripcion")]
        public string Name { get; set; }

        [JsonProperty("telefono")]
        public string PhoneNumber { get; set; }
    }
}
