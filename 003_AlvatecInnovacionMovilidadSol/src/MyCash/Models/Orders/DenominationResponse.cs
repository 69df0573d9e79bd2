/*
 * Reply with a list of denominations; the list is null when the JSON omits it.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class DenominationResponse : Models.Base.ResponseBase
    {
        [JsonProperty("denominations")]
        public List<DenominationDto> Denominations { get; set; }
    }
}
