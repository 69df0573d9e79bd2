/*
 * Login result: employee name, the feature-digit string, the session token, initial schedules,
 * server query time and two forced-change flags.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Converters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class LoginResponse : ResponseBase
    {
        public LoginResponse()
        {
            // Starts as an empty sequence; because HttpCall deserializes with
            // NullValueHandling.Ignore, a JSON null here leaves it empty rather than null.
            Schedules = Enumerable.Empty<ScheduleDto>();
        }

        [JsonProperty("nombre")]
        public string Name { get; set; }

        /// <summary>
        /// Digit string decoded by GetFeatures; it needs at least eight characters.
        /// </summary>
        [JsonProperty("funcionalidades")]
        public string Functionalities { get; set; }

        /// <summary>
        /// Mandatory for all authenticated requests
        /// </summary>
        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("citaciones")]
        public IEnumerable<ScheduleDto> Schedules { get; set; }

        /// <summary>
        /// Goes through AlvatecDateTimeConverter, so it must match the day-first date-time pattern.
        /// </summary>
        [JsonProperty("fechaHoraConsulta")]
        [JsonConverter(typeof(AlvatecDateTimeConverter))]
        public DateTime QueryDateTime { get; set; }

        [JsonProperty("bolCambiarContrasena")]
        public bool HasToChangePassword { get; set; }

        [JsonProperty("bolCambiarContrasenaPanico")]
        public bool HasToChangePanicPassword { get; set; }
    }
}
