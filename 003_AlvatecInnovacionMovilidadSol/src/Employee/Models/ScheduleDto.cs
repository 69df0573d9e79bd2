/*
 * One schedule entry: date and time, whether the employee is scheduled, messages, unavailability
 * text, the schedule's type and id, and the remaining windows for reporting delay or absence.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Converters;
using System;
using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class ScheduleDto
    {
        [JsonProperty("fecha")]
        [JsonConverter(typeof(AlvatecDateTimeConverter))]
        public DateTime Date { get; set; }

        /// <summary>
        /// Time is parsed with the same full date-time pattern as Date, so the server must send
        /// both parts for it too.
        /// </summary>
        [JsonProperty("hora")]
        [JsonConverter(typeof(AlvatecDateTimeConverter))]
        public DateTime Time { get; set; }

        [JsonProperty("citado")]
        public bool IsScheduled { get; set; }

        [JsonProperty("mensajes")]
        public IEnumerable<string> Messages { get; set; }

        [JsonProperty("descripcionIndisponibilidad")]
        public string UnavailabilityDescription { get; set; }

        [JsonProperty("codTipoCitacion")]
        public ScheduleType ScheduleType { get; set; }

        [JsonProperty("idCitacion")]
        public Guid ScheduleId { get; set; }

        /// <summary>
        /// These two ints carry the remaining windows, and SupportsAbsenceAndDelayReport says
        /// whether either report applies.
        /// </summary>
        [JsonProperty("tiempoRestanteComunicarRetraso")]
        public int TimeLeftForDelayReport { get; set; }

        [JsonProperty("tiempoRestanteComunicarAusencia")]
        public int TimeLeftForAbsenceReport { get; set; }

        [JsonProperty("soportaRetrasoAusencia")]
        public bool SupportsAbsenceAndDelayReport { get; set; }
    }
}
