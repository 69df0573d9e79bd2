/*
 * Request for faults; EntityId is JsonIgnore, so it is not part of the JSON body.
 */
using Newtonsoft.Json;

using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class FaultRequest : AuthorizedRequestBase
    {
        public FaultRequest(RequestParameters parameters) : base(parameters)
        {
        }

        [JsonIgnore]
        public string EntityId { get; set; }
    }
}
