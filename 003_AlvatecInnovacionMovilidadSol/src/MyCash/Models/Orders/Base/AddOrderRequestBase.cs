using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders.Base
{
    /// <summary>
    /// Base for the requests that add an order.
    /// </summary>
    public abstract class AddOrderRequestBase : AuthorizedRequestBase
    {
        protected AddOrderRequestBase(RequestParameters parameters) : base(parameters)
        {
        }
    }
}
