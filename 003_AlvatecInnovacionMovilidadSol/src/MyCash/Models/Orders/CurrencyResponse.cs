/*
 * Reply holding the currency list; Currencies is null if the JSON lacks currencies.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class CurrencyResponse : Models.Base.ResponseBase
    {
        [JsonProperty("currencies")]
        public List<CurrencyDto> Currencies { get; set; }
    }
}
