/*
 * One container with its amount, currency symbol, seal and code. The JSON keys carry a container
 * prefix that the property names drop, and Amount is a decimal.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class ContainerDto
    {
        [JsonProperty("containerAmount")]
        public decimal Amount { get; set; }

        [JsonProperty("containerCurrencySymbol")]
        public string CurrencySymbol { get; set; }

        [JsonProperty("containerSeal")]
        public string Seal { get; set; }

        [JsonProperty("containerCode")]
        public string Code { get; set; }
    }
}
