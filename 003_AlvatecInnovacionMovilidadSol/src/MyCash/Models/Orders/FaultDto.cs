/*
 * One fault with code, description and id, read from the keys faultCode, faultDescription and
 * faultID (capital ID).
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class FaultDto
    {
        [JsonProperty("faultCode")]
        public string Code { get; set; }

        [JsonProperty("faultDescription")]
        public string Description { get; set; }

        [JsonProperty("faultID")]
        public string Id { get; set; }
    }
}
