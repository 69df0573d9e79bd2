/*
 * Body of a delivery order request. It names the service point, the service date, an optional time
 * window, user, country, comments and the requested amounts.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Converters;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class AddDeliveryOrderRequest : AddIsChangeOrderRequestBase
    {
        [JsonProperty("servicePointId")]
        public string ServicePointId { get; set; }
		/// <summary>
		/// CustomDateTimeConverter writes the value with this pattern: date, "T", time to whole
		/// seconds, then the UTC offset, such as +02:00.
		/// </summary>
		[JsonProperty("serviceDate"), JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
		public DateTime ServiceDate { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        [JsonProperty("comments")]
        public string Comments { get; set; }

        [JsonProperty("requestedAmounts")]
        public List<DeliveryAmount> Amounts { get; set; }

        /// <summary>
        /// These are nullable, so a delivery can be sent with no start or end of the requested time
        /// window.
        /// </summary>
        [JsonProperty("requestInitialTime"), JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime? RequestInitialTime { get; set; }

        [JsonProperty("requestFinalTime"), JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime? RequestFinalTime { get; set; }

        public AddDeliveryOrderRequest(RequestParameters parameters) : base(parameters)
        {
            // The amounts start empty, so "requestedAmounts" is sent as [] until amounts are
            // added, not as null.
            Amounts = new List<DeliveryAmount>();
        }
    }
}
