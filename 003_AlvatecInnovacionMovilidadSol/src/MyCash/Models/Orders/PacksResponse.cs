/*
 * A list of packs beside the shared success flag and errors; null when the JSON has no packs
 * field.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class PacksResponse : Models.Base.ResponseBase
    {
        [JsonProperty("packs")]
        public List<PackDto> Packs { get; set; }
    }
}
