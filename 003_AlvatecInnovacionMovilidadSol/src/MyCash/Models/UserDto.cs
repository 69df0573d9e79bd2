/*
 * Reads a user's country code and name from the JSON "countryCode" and "name" keys.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models
{
    public class UserDto
    {

        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
