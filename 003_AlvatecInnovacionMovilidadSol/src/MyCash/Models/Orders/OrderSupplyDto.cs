/*
 * A supply order: the shared OrderBaseDto fields plus its supplies, starting as an empty list.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrderSupplyDto : OrderBaseDto
    {
        public OrderSupplyDto()
        {
            Supplies = new List<SupplyDto>();
        }

        [JsonProperty("supplies")]
        public List<SupplyDto> Supplies { get; set; }
    }
}
