/*
 * Fleet search request; Code and Plate are JsonIgnore and go only into the query string.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee
{
    public class SearchFleetRequest : AuthorizedRequestBase
    {
        /// <summary>
        /// At least one of Code or Plate must be set; SearchFleet uses Plate when both are set.
        /// </summary>
        [JsonIgnore]
        public string Code { get; set; }

        [JsonIgnore]
        public string Plate { get; set; }

        public SearchFleetRequest(RequestParameters parameters) : base(parameters)
        {
        }
    }
}
