/*
 * Carries the body for adding a supply order: service point, user, country, comments, a requested
 * time window and the supplies wanted, each written under the JSON key on its attribute. The three
 * dates go through CustomDateTimeConverter with an offset-bearing format string. Anything else the
 * request needs comes from AddOrderRequestBase.
 */
using Newtonsoft.Json;

using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Converters;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders.Base;

using System;
using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class AddSupplyOrderRequest : AddOrderRequestBase
    {
        public AddSupplyOrderRequest(RequestParameters parameters) : base(parameters)
        {
            // Starts as an empty list, so a request built without adding supplies carries an empty
            // collection, not null.
            Supplies = new List<SupplyDto>();
        }

        [JsonProperty("servicePointId")]
        public string ServicePointId { get; set; }

        [JsonProperty("serviceDate")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime? ServiceDate { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        [JsonProperty("comments")]
        public string Comments { get; set; }

        [JsonProperty("requestInitialTime")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime? RequestInitialTime { get; set; }

        [JsonProperty("requestFinalTime")]
        [JsonConverter(typeof(CustomDateTimeConverter), "yyyy-MM-ddTHH:mm:sszzz")]
        public DateTime? RequestFinalTime { get; set; }

        [JsonProperty("supplies")]
        public IEnumerable<SupplyDto> Supplies { get; set; }
    }
}
