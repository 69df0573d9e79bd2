/*
 * Code, description and id of one commodity, each mapped to the matching JSON key.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class CommodityDto
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
