/*
 * Body of a pickup order request. It has the same fields and date format as the delivery request,
 * but its amounts are PickupAmount items.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Converters;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class AddPickupOrderRequest : AddIsChangeOrderRequestBase
    {
        [JsonProperty("servicePointId")]
        public string ServicePointId { get; set; }

		/// <summary>
		/// The date is serialized through CustomDateTimeConverter as date, "T", time to seconds and
		/// UTC offset. The window times below are nullable, so either end may be left out.
		/// </summary>
		[JsonProperty("serviceDate"), JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
		public DateTime ServiceDate { get; set; }

		[JsonProperty("requestInitialTime"), JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
		public DateTime? RequestInitialTime { get; set; }

		[JsonProperty("requestFinalTime"), JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
		public DateTime? RequestFinalTime { get; set; }

		[JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        [JsonProperty("comments")]
        public string Comments { get; set; }

        [JsonProperty("requestedAmounts")]
        public List<PickupAmount> Amounts { get; set; }

        public AddPickupOrderRequest(RequestParameters parameters) : base(parameters)
        {
            // Starts empty, so the request serializes "requestedAmounts" as [] unless amounts are
            // added.
            Amounts = new List<PickupAmount>();
        }
    }
}
