/*
 * Reply to a service rating; it adds the "rateId" the server returns to ResponseBase's result
 * fields.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class AddServiceRatingResponse : ResponseBase
    {
        [JsonProperty("rateId")]
        public string RateId { get; set; }
    }
}
