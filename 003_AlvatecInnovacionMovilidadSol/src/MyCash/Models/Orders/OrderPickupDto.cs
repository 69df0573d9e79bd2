/*
 * A pickup order: the shared OrderBaseDto fields plus requested amounts and documents. Both start
 * as empty lists, so they are not null when absent from the JSON.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrderPickupDto : OrderBaseDto
    {
        public OrderPickupDto()
        {
            RequestedAmounts = new List<OrderRequestedAmountDto>();
            Documents = new List<DocumentDto>();
        }

        [JsonProperty("requestedAmounts")]
        public List<OrderRequestedAmountDto> RequestedAmounts { get; set; }

        [JsonProperty("documents")]
        public List<DocumentDto> Documents { get; set; }
    }
}
