/*
 * Body for reporting a delay on a schedule: reason, delay amount, expected arrival and the
 * schedule's type and id, with token and connection data taken from RequestParameters.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;
using System;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class CommunicateDelayRequest : AuthorizedRequestBase
    {
        public CommunicateDelayRequest(RequestParameters parameters)
            : base(parameters.BaseUrl, parameters.CountryCode, parameters.RequestVersion, parameters.Username, parameters.Token)
        {
        }

        [JsonProperty("motivo")]
        public string Reason { get; set; }

        [JsonProperty("tiempoRetraso")]
        public int DelayTime { get; set; }

        /// <summary>
        /// Passed as a plain string, not through AlvatecDateTimeConverter, so its format is set by
        /// the caller.
        /// </summary>
        [JsonProperty("horarioPrevistoLlegada")]
        public string ExpectedArrivalTime { get; set; }

        [JsonProperty("codTipoCitacion")]
        public ScheduleType ScheduleType { get; set; }

        [JsonProperty("idCitacion")]
        public Guid ScheduleId { get; set; }
    }
}
