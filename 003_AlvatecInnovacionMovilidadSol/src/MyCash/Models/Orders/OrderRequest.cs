/*
 * Request for one order; ServiceId is JsonIgnore, so it never appears in the JSON body.
 */
using Newtonsoft.Json;

using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrderRequest : AuthorizedRequestBase
    {
        public OrderRequest(RequestParameters parameters) : base(parameters)
        {
        }

        [JsonIgnore]
        public string ServiceId { get; set; }
    }
}
