/*
 * One item of SearchFleetResponse's "vehicles" array: branch, code and plate, all as strings.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee
{
    public class FleetVehicleDto
    {
        [JsonProperty("branch")]
        public string Branch { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("plate")]
        public string Plate { get; set; }
    }
}
