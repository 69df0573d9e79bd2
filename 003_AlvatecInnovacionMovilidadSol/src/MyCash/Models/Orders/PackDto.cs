/*
 * A pack with its code, description, id and the denominations it contains. The list is pre-created
 * empty, so it is not null when the JSON omits denominations.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class PackDto
    {
        public PackDto()
        {
            Denominations = new List<PackDenominationDto>();
        }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("denominations")]
        public List<PackDenominationDto> Denominations { get; set; }
    }
}
