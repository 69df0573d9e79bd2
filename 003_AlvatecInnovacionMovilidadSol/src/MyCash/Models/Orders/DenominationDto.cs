/*
 * One denomination of a currency: code, description, id, decimal face value and commodity type.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class DenominationDto
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("value")]
        public decimal Value { get; set; }

        /// <summary>
        /// The commodityTypeCode key is read into the CommodityType type, so the accepted values
        /// depend on how that type is defined.
        /// </summary>
        [JsonProperty("commodityTypeCode")]
        public CommodityType CommodityType { get; set; }

        [JsonProperty("commodityTypeDescription")]
        public string CommodityDescription { get; set; }
    }
}
