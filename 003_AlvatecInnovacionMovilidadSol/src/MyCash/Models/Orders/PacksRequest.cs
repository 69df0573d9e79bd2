/*
 * Request for packs; the constructor takes the token and country code from its parameters.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class PacksRequest : AuthorizedRequestBase
    {
        public PacksRequest(RequestParameters parameters) : base(parameters)
        {
        }

        /// <summary>
        /// JsonIgnore leaves EntityId out of the serialized body.
        /// </summary>
        [JsonIgnore]
        public string EntityId { get; set; }
    }
}
