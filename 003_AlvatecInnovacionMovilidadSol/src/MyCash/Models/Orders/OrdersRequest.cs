/*
 * Request for orders. ServicePointId and the nullable LowerLimit and UpperLimit are all
 * JsonIgnore, so none is written into the JSON body, and either limit can be left unset.
 */
using Newtonsoft.Json;

using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class OrdersRequest : AuthorizedRequestBase
    {
        public OrdersRequest(RequestParameters parameters) : base(parameters)
        {
        }

        [JsonIgnore]
        public string ServicePointId { get; set; }

        [JsonIgnore]
        public int? LowerLimit { get; set; }

        [JsonIgnore]
        public int? UpperLimit { get; set; }
    }
}
