using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders.Base
{
    /// <summary>
    /// Base for the orders that may be an exchange (change) order.
    /// </summary>
    public abstract class AddIsChangeOrderRequestBase : AddOrderRequestBase
    {
        protected AddIsChangeOrderRequestBase(RequestParameters parameters) : base(parameters)
        {
        }

        [JsonProperty("isChange")]
        public bool IsChange { get; set; }
    }
}
