/*
 * A rating as the server returns it: the service, an integer score, comments and the chosen
 * options.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class ServiceRatingResponse : Models.Base.ResponseBase
    {
        [JsonProperty("serviceId")]
        public string ServiceId { get; set; }

        [JsonProperty("rate")]
        public int Rate { get; set; }

        [JsonProperty("comments")]
        public string Comments { get; set; }

        /// <summary>
        /// Read from optionsIds, the ids of the chosen RatingOption entries, but kept under the
        /// name Settings.
        /// </summary>
        [JsonProperty("optionsIds")]
        public List<string> Settings { get; set; }
    }
}
