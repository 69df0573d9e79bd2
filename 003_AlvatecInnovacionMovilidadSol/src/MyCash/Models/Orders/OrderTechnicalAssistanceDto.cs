/*
 * A technical assistance order: the shared OrderBaseDto fields plus a fault description and an
 * assistance observation.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrderTechnicalAssistanceDto : OrderBaseDto
    {
        [JsonProperty("faultDescription")]
        public string FaultDescription { get; set; }

        [JsonProperty("assistanceObservation")]
        public string AssistanceObservation { get; set; }
    }
}
