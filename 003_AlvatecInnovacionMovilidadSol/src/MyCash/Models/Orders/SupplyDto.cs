/*
 * One supply line read from supplyId, supplyDescription and quantity, with the supply prefix
 * dropped from the C# names.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class SupplyDto
    {
        [JsonProperty("supplyId")]
        public string Id { get; set; }

        [JsonProperty("supplyDescription")]
        public string Description { get; set; }

        [JsonProperty("quantity")]
        public int Quantity { get; set; }
    }
}
