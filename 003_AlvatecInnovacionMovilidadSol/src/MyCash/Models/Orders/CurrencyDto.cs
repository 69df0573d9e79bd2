/*
 * One currency with its id, description, ISO code, symbol, a main-currency flag and its
 * denominations.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class CurrencyDto
    {
        public CurrencyDto()
        {
            // Pre-created, so Denominations is an empty list, not null, when the JSON has no
            // denominations key.
            Denominations = new List<DenominationDto>();
        }

        [JsonProperty("currencyId")]
        public string CurrencyId { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("isoCode")]
        public string IsoCode { get; set; }

        [JsonProperty("mainCurrency")]
        public bool IsMainCurrency { get; set; }

        [JsonProperty("symbol")]
        public string Symbol { get; set; }

        [JsonProperty("denominations")]
        public List<DenominationDto> Denominations { get; set; }
    }
}
