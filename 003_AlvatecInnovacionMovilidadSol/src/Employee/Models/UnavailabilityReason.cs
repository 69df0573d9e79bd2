/*
 * One unavailability reason: an id and a description, read from JSON.
 */
using Newtonsoft.Json;
using System;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class UnavailabilityReason
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("descripcion")]
        public string Description { get; set; }
    }
}
