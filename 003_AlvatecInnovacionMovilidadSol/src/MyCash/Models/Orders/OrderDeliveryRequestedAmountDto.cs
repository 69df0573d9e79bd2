/*
 * Amount requested in one currency for a delivery, with the currency's description and ISO code,
 * the decimal total, and the denomination and pack lines.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrderDeliveryRequestedAmountDto
    {
        public OrderDeliveryRequestedAmountDto()
        {
            Denominations = new List<OrderDeliveryDenominationDto>();
            // Packs reuse DeliveryPack while denominations use OrderDeliveryDenominationDto; both
            // lists start empty rather than null.
            Packs = new List<DeliveryPack>();
        }

        [JsonProperty("currencyDescription")]
        public string CurrencyDescription { get; set; }

        [JsonProperty("currencyIsoCode")]
        public string CurrencyIsoCode { get; set; }

        [JsonProperty("totalAmount")]
        public decimal TotalAmount { get; set; }

        [JsonProperty("denominations")]
        public List<OrderDeliveryDenominationDto> Denominations { get; set; }

        [JsonProperty("packs")]
        public List<DeliveryPack> Packs { get; set; }
    }
}
