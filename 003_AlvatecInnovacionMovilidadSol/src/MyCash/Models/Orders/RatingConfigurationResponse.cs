using System.Collections.Generic;
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    /// <summary>
    /// The options a rating may choose; their ids go to AddServiceRatingRequest.Settings.
    /// </summary>
    public class RatingConfigurationResponse : Models.Base.ResponseBase
    {
        [JsonProperty("options")]
        public List<RatingOption> Options { get; set; }
    }

    public class RatingOption
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
    }
}
