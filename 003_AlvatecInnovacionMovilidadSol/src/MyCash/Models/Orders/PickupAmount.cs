/*
 * An amount for one currency, named here by currency id where OrderRequestedAmountDto uses an ISO
 * code.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class PickupAmount
    {
        [JsonProperty("currencyId")]
        public string CurrencyId { get; set; }

        [JsonProperty("totalAmount")]
        public decimal TotalAmount { get; set; }
    }
}
