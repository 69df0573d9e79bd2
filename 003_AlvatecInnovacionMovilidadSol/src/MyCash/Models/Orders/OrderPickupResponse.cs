/*
 * Reply carrying one pickup order under the JSON key pickUpService.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrderPickUpResponse : Models.Base.ResponseBase
    {
        [JsonProperty("pickUpService")]
        public OrderPickupDto Order { get; set; }
    }
}
