/*
 * Amount of one currency to deliver: its total plus the denomination and pack lines that make it
 * up, each given by id and quantity.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class DeliveryAmount
    {
        public DeliveryAmount()
        {
            // Both collections start empty rather than null.
            Denominations = new List<DeliveryDenomination>();
            Packs = new List<DeliveryPack>();
        }

        [JsonProperty("currencyId")]
        public string CurrencyId { get; set; }

        [JsonProperty("totalAmount")]
        public decimal TotalAmount { get; set; }

        [JsonProperty("denominations")]
        public IEnumerable<DeliveryDenomination> Denominations { get; set; }

        [JsonProperty("packs")]
        public IEnumerable<DeliveryPack> Packs { get; set; }
    }
}
