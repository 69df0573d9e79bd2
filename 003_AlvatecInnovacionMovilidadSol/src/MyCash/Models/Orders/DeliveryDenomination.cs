/*
 * One denomination line in a delivery: its id and unit count, under denomination-prefixed JSON
 * keys.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class DeliveryDenomination
    {
        [JsonProperty("denominationId")]
        public string Id { get; set; }

        [JsonProperty("denominationQuantity")]
        public int Quantity { get; set; }
    }
}
