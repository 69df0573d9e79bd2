/*
 * Availability entry sent in CommunicateAvailabilityRequest; every field is nullable, so an entry
 * can leave out dates or the id.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Converters;
using System;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class UpdateNonLaborDayDto
    {
        /// <summary>
        /// A null value here reaches AlvatecDateTimeConverter.WriteJson only if the serializer
        /// passes nulls to converters.
        /// </summary>
        [JsonProperty("fecha")]
        [JsonConverter(typeof(AlvatecDateTimeConverter))]
        public DateTime? Date { get; set; }

        [JsonProperty("horarioInicio")]
        [JsonConverter(typeof(AlvatecDateTimeConverter))]
        public DateTime? Start { get; set; }

        [JsonProperty("horarioFin")]
        [JsonConverter(typeof(AlvatecDateTimeConverter))]
        public DateTime? End { get; set; }

        [JsonProperty("oidDisponibilidad")]
        public Guid? Id { get; set; }
    }
}
