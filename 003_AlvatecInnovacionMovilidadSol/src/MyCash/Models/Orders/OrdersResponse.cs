/*
 * Reply wrapping a RequestHistorialsDto read from the requestHistorials key.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrdersResponse : Models.Base.ResponseBase
    {
        [JsonProperty("requestHistorials")]
        public RequestHistorialsDto RequestedHistorials { get; set; }
    }
}
