/*
 * A named time slot with start and end, both parsed through AlvatecDateTimeConverter in the full
 * day-first pattern.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Converters;
using System;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class TimeSlotDto
    {
        [JsonProperty("franjaHorariaDescripcion")]
        public string Name { get; set; }

        [JsonProperty("horarioInicio")]
        [JsonConverter(typeof(AlvatecDateTimeConverter))]
        public DateTime Start { get; set; }

        [JsonProperty("horarioFin")]
        [JsonConverter(typeof(AlvatecDateTimeConverter))]
        public DateTime End { get; set; }
    }
}
