/*
 * Fleet search reply; a 400 reply to SearchFleet yields an instance whose FleetVehicle is null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee
{
    public class SearchFleetResponse : ResponseBase
    {
        [JsonProperty("vehicles")]
        public IEnumerable<FleetVehicleDto> FleetVehicle { get; set; }
    }
}
