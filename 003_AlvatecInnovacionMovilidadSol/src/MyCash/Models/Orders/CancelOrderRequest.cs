/*
 * Body for cancelling one order: the service to cancel, the chosen cancellation reason, free-text
 * observations and the country code. All are plain strings under their JSON keys, sent along with
 * whatever AuthorizedRequestBase adds.
 */
using Newtonsoft.Json;

using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class CancelOrderRequest : AuthorizedRequestBase
    {
        public CancelOrderRequest(RequestParameters parameters) : base(parameters)
        {
        }

        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        [JsonProperty("observations")]
        public string Observations { get; set; }

        [JsonProperty("cancellationReasonId")]
        public string CancellationReasonId { get; set; }

        [JsonProperty("serviceId")]
        public string ServiceId { get; set; }
    }
}
