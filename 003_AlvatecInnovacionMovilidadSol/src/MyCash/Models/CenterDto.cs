/*
 * Maps a center from the API's JSON, including its service points, and builds a display label from
 * its code and description.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models
{
    public class CenterDto
    {
        public CenterDto()
        {
            // Starts as an empty list, so a reply that omits "servicePoints" or sends null leaves
            // it empty rather than null.
            ServicePoints = new List<ServicePointDto>();
        }

        [JsonProperty("centerCode")]
        public string Code { get; set; }

        [JsonProperty("centerDescription")]
        public string Description { get; set; }

        [JsonProperty("centerId")]
        public string Id { get; set; }

        [JsonProperty("servicePoints")]
        public IEnumerable<ServicePointDto> ServicePoints { get; set; }

        /// <summary>
        /// JsonIgnore keeps the label out of the JSON. For example, Code "C1" and Description
        /// "Norte" give "C1 - Norte".
        /// </summary>
        [JsonIgnore]
        public string FullName { get => $"{Code} - {Description}"; }  
    }
}
