/*
 * Order container with seal, currency id and decimal amount; unlike ContainerDto, it gives the
 * currency by id rather than by symbol.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrderContainerDto
    {
        [JsonProperty("containerSeal")]
        public string Seal { get; set; }

        [JsonProperty("containerCurrencyId")]
        public string CurrencyId { get; set; }

        [JsonProperty("containerAmount")]
        public decimal Amount { get; set; }
    }
}
