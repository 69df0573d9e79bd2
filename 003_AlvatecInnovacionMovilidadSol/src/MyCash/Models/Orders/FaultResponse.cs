/*
 * Reply with a list of faults, pre-created so it is empty rather than null when the JSON omits
 * faults.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class FaultResponse : Models.Base.ResponseBase
    {
        public FaultResponse()
        {
            Faults = new List<FaultDto>();
        }

        [JsonProperty("faults")]
        public List<FaultDto> Faults { get; set; }
    }
}
