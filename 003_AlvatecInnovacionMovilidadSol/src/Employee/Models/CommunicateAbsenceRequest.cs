/*
 * Body for reporting an absence from a schedule: it names the unavailability reason, the date,
 * free-text reason and the schedule by type and id, plus the token from RequestParameters.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;
using System;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class CommunicateAbsenceRequest : AuthorizedRequestBase
    {
        public CommunicateAbsenceRequest(RequestParameters parameters)
            : base(parameters.BaseUrl, parameters.CountryCode, parameters.RequestVersion, parameters.Username, parameters.Token)
        {
        }

        [JsonProperty("idIndisponibilidad")]
        public Guid UnavailabilityId { get; set; }

        /// <summary>
        /// Sent as a plain string without AlvatecDateTimeConverter, so the caller must format it.
        /// </summary>
        [JsonProperty("fechaCitacion")]
        public string Date { get; set; }

        [JsonProperty("motivo")]
        public string Reason { get; set; }

        [JsonProperty("codTipoCitacion")]
        public ScheduleType ScheduleType { get; set; }

        [JsonProperty("idCitacion")]
        public Guid ScheduleId { get; set; }
    }
}
