/*
 * One non-labor day as sent by the server: date, start and end times, its id, whether it may be
 * changed and the time left to change it.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Converters;
using System;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class NonLaborDayDto
    {
        /// <summary>
        /// All three date fields must be in the full converter pattern, including date and time
        /// parts.
        /// </summary>
        [JsonProperty("fecha")]
        [JsonConverter(typeof(AlvatecDateTimeConverter))]
        public DateTime Date { get; set; }
        
        [JsonProperty("horarioInicio")]
        [JsonConverter(typeof(AlvatecDateTimeConverter))]
        public DateTime Start { get; set; }

        [JsonProperty("horarioFin")]
        [JsonConverter(typeof(AlvatecDateTimeConverter))]
        public DateTime End { get; set; }

        [JsonProperty("oidDisponibilidad")]
        public Guid Id { get; set; }

        [JsonProperty("permiteModificacion")]
        public bool IsCustomizable { get; set; }

        /// <summary>
        /// An int from the server; its unit is not set by this code.
        /// </summary>
        [JsonProperty("tiempoRestanteCambiarDisponibilidad")]
        public int TimeLeftToChangeAvailability { get; set; }
    }
}
