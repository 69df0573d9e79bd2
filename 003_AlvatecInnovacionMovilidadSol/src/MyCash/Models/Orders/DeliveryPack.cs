/*
 * One pack line in a delivery: the pack id and its quantity.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class DeliveryPack
    {
        [JsonProperty("packId")]
        public string Id { get; set; }

        [JsonProperty("packQuantity")]
        public int Quantity { get; set; }
    }
}
