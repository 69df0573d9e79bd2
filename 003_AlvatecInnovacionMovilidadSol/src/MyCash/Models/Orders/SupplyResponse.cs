/*
 * A list of supplies beside the shared success flag and errors; null when the JSON has no supplies
 * field.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class SupplyResponse : Models.Base.ResponseBase
    {
        [JsonProperty("supplies")]
        public List<SupplyDto> Supplies { get; set; }
    }
}
