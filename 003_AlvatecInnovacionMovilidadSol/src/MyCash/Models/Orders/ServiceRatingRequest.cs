/*
 * Request for one service rating; its body holds only countryCode, since RateId and the token are
 * ignored.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class ServiceRatingRequest : AuthorizedRequestBase
    {
        public ServiceRatingRequest(RequestParameters parameters) : base(parameters)
        {
        }

        /// <summary>
        /// JsonIgnore keeps RateId out of the serialized body.
        /// </summary>
        [JsonIgnore]
        public string RateId { get; set; }
    }
}
