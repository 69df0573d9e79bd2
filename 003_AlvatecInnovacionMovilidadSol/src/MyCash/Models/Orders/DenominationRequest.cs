/*
 * Request for a currency's denominations. CurrencyId is marked JsonIgnore, so it is never written
 * into the JSON body.
 */
using Newtonsoft.Json;

using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class DenominationRequest : AuthorizedRequestBase
    {
        public DenominationRequest(RequestParameters parameters) : base(parameters)
        {
        }

        [JsonIgnore]
        public string CurrencyId { get; set; }
    }
}
