/*
 * Maps an entity, with its centers, from JSON and builds a "Code - Name" display label, such as
 * "E7 - Central".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models
{
    public class EntityDto
    {
        public EntityDto()
        {
            // Starts empty, so a missing "centers" key or a null value leaves an empty list;
            // HttpCall ignores JSON nulls.
            Centers = new List<CenterDto>();
        }

        [JsonProperty("centers")]
        public IEnumerable<CenterDto> Centers { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("idEntity")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonIgnore]
        public string FullName { get => $"{Code} - {Name}"; }
    }
}
