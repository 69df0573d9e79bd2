/*
 * Adds nothing to its base, so the serialized body carries only countryCode.
 */
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class SupplyRequest : AuthorizedRequestBase
    {
        public SupplyRequest(RequestParameters parameters) : base(parameters)
        {
        }
    }
}
