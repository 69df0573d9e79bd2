/*
 * Vehicle data from the employee search; the JSON "number" key maps to the Vehicle property.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee
{
    public class VehicleDto
    {
        [JsonProperty("licensePlate")]
        public string LicensePlate { get; set; }

        [JsonProperty("number")]
        public string Vehicle { get; set; }
    }
}
