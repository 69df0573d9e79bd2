/*
 * Reply carrying one delivery order under the JSON key deliverService.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrderDeliveryResponse : Models.Base.ResponseBase
    {
        [JsonProperty("deliverService")]
        public OrderDeliveryDto Order { get; set; }
    }
}
