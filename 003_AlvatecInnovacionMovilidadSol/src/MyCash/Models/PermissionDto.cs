/*
 * Reads the JSON "permitCode" value into a SolUserPermissionType value.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models
{
    public class PermissionDto
    {
        [JsonProperty("permitCode")]
        public SolUserPermissionType PermissionType { get; set; }
    }
}
