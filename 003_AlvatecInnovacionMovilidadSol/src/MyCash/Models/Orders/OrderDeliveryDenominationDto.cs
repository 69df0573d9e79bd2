/*
 * Denomination line in a delivery order: id and quantity, under the same keys as
 * DeliveryDenomination.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrderDeliveryDenominationDto
    {
        [JsonProperty("denominationId")]
        public string Id { get; set; }

        [JsonProperty("denominationQuantity")]
        public int Quantity { get; set; }
    }
}
