/*
 * Request for the currency list; it adds no fields to AuthorizedRequestBase.
 */
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class CurrencyRequest : AuthorizedRequestBase
    {
        public CurrencyRequest(RequestParameters parameters) : base(parameters)
        {
        }
    }
}
