/*
 * Reply carrying one technical assistance order under the JSON key assistanceService.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrderTechnicalAssistanceResponse : Models.Base.ResponseBase
    {
        [JsonProperty("assistanceService")]
        public OrderTechnicalAssistanceDto Order { get; set; }
    }
}
