/*
 * Reply carrying one supply order under the JSON key supplyMaterialService.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrderSupplyResponse : Models.Base.ResponseBase
    {
        [JsonProperty("supplyMaterialService")]
        public OrderSupplyDto Order { get; set; }
    }
}
