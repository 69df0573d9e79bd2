/*
 * Body for rating a service: the service id, an integer rate, comments and the chosen option ids.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class AddServiceRatingRequest : AuthorizedRequestBase
    {
        [JsonProperty("serviceId")]
        public string ServiceId { get; set; }

        [JsonProperty("rate")]
        public int Rate { get; set; }

        [JsonProperty("comments")]
        public string Comments { get; set; }

        /// <summary>
        /// Serialized under "optionsIds". It has no initializer, so it is sent as null unless the
        /// caller sets it.
        /// </summary>
        [JsonProperty("optionsIds")]
        public List<string> Settings { get; set; }

        public AddServiceRatingRequest(RequestParameters parameters) : base(parameters)
        {
        }
    }
}
