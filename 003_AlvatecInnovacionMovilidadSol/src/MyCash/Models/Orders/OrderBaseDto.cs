/*
 * Holds the fields an order shares as the service returns it: entity, center and service point
 * descriptions, applicant, address, route, custodian, comments, service code and cancellation
 * data. The pickup, delivery, supply and technical assistance order types derive from it and add
 * their own details. Every date uses CustomDateTimeConverter with the same offset format.
 */
using Newtonsoft.Json;

using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Converters;

using System;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public abstract class OrderBaseDto
    {
        [JsonProperty("entityDescription")]
        public string EntityDescription { get; set; }

        [JsonProperty("centerDescription")]
        public string CenterDescription { get; set; }

        [JsonProperty("servicePointDescription")]
        public string ServicePointDescription { get; set; }

        [JsonProperty("applicant")]
        public string Applicant { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("routeCode")]
        public string RouteCode { get; set; }

        [JsonProperty("custodianName")]
        public string CustodianName { get; set; }

        /// <summary>
        /// Date and the two requested times are non-nullable, so a missing key leaves them at
        /// DateTime.MinValue rather than null.
        /// </summary>
        [JsonProperty("serviceDate")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime Date { get; set; }

        [JsonProperty("requestInitialTime")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime RequestedInitialTime { get; set; }

        [JsonProperty("requestFinalTime")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime RequestedFinalTime { get; set; }

        /// <summary>
        /// The planned and real times are nullable, so a missing key leaves them null instead of
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("plannedFinalTime")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime? PlannedFinalTime { get; set; }

        [JsonProperty("plannedInitialTime")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime? PlannedInitialTime { get; set; }

        [JsonProperty("realInitialTime")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime? RealInitialTime { get; set; }

        [JsonProperty("realFinalTime")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime? RealFinalTime { get; set; }

        [JsonProperty("comments")]
        public string Comments { get; set; }

        [JsonProperty("serviceCode")]
        public string Code { get; set; }

        /// <summary>
        /// The JSON key motiveCode maps to ReasonCancellationCode, and observation maps to
        /// ObservationCancellation. Renaming either property therefore does not change the wire
        /// format.
        /// </summary>
        [JsonProperty("motiveCode")]
        public string ReasonCancellationCode { get; set; }

        [JsonProperty("observation")]
        public string ObservationCancellation { get; set; }
    }
}
