/*
 * Maps a service point and gives it a display label. Its description falls back to an upper-cased
 * placeholder.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models
{
    public class ServicePointDto
    {
        public ServicePointDto()
        {
            // "Without description".ToUpper() gives "WITHOUT DESCRIPTION". HttpCall ignores JSON
            // nulls, so the placeholder stays when the reply sends null or omits the field.
            Description = "Without description".ToUpper();
        }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("servicePointCode")]
        public string Code { get; set; }

        [JsonProperty("servicePointDescription")]
        public string Description { get; set; }

        [JsonProperty("servicePointId")]
        public string Id { get; set; }

        /// <summary>
        /// Not serialized. For example, Code "SP1" with the default description gives "SP1 -
        /// WITHOUT DESCRIPTION".
        /// </summary>
        [JsonIgnore]
        public string FullName { get => $"{Code} - {Description}"; }
    }
}
