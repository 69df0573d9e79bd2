/*
 * Reply listing cancellation reasons plus a type string; each CancellationReason pairs a code with
 * a description. The list is not pre-created, so it is null when the JSON has no
 * cancellationReasons key.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class CancellationReasonResponse : Models.Base.ResponseBase
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("cancellationReasons")]
        public List<CancellationReason> CancellationReasons { get; set; }
    }
    public class CancellationReason
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
    }
}
