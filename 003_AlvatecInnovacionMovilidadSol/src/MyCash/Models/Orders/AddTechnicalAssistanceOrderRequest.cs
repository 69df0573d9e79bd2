/*
 * Carries the body for adding a technical assistance order: service point, user, country, a fault
 * description, an observation and a requested time window. It mirrors the supply request but has
 * no item list, so its constructor pre-creates nothing.
 */
using Newtonsoft.Json;

using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Converters;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders.Base;

using System;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class AddTechnicalAssistanceOrderRequest : AddOrderRequestBase
    {
        public AddTechnicalAssistanceOrderRequest(RequestParameters parameters) : base(parameters)
        {
        }

        [JsonProperty("servicePointId")]
        public string ServicePointId { get; set; }

        /// <summary>
        /// Newtonsoft.Json passes this format string to CustomDateTimeConverter's constructor; in
        /// .NET formats, zzz is the UTC offset in hours and minutes, e.g. +02:00.
        /// </summary>
        [JsonProperty("serviceDate")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime? ServiceDate { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        [JsonProperty("faultDescription")]
        public string FaultDescription { get; set; }

        [JsonProperty("assistanceObservation")]
        public string AssistanceObservation { get; set; }

        [JsonProperty("requestInitialTime")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime? RequestInitialTime { get; set; }

        [JsonProperty("requestFinalTime")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime? RequestFinalTime { get; set; }
    }
}
