/*
 * A delivery order: the shared OrderBaseDto fields plus requested amounts per currency and
 * documents. Both are pre-created as empty lists, so they are not null when the JSON omits them.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrderDeliveryDto : OrderBaseDto
    {
        public OrderDeliveryDto()
        {
            RequestedAmounts = new List<OrderDeliveryRequestedAmountDto>();
            Documents = new List<DocumentDto>();
        }

        [JsonProperty("requestedAmounts")]
        public List<OrderDeliveryRequestedAmountDto> RequestedAmounts { get; set; }

        [JsonProperty("documents")]
        public List<DocumentDto> Documents { get; set; }
    }
}
