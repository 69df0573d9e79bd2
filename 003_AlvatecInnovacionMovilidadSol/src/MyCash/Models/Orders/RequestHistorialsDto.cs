/*
 * Maps a list of services, each with an id, a type and a date read by CustomDateTimeConverter with
 * the given format.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Converters;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    /// <summary>
    /// A service point's orders within the requested limits.
    /// </summary>
    public class RequestHistorialsDto
    {
        [JsonProperty("services")]
        public List<RequestHistorialDto> Services { get; set; }
    }

    public class RequestHistorialDto
    {
        [JsonProperty("serviceId")]
        public string ServiceId { get; set; }

        [JsonProperty("serviceType")]
        public OrderType Type { get; set; }

        /// <summary>
        /// The format string goes to CustomDateTimeConverter's constructor; its zzz part is a UTC
        /// offset written like +02:00.
        /// </summary>
        [JsonProperty("serviceDate")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime Date { get; set; }
    }
}
