/*
 * Adds nothing to its base, so the serialized body holds only countryCode.
 */
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class RatingConfigurationRequest : AuthorizedRequestBase
    {
        public RatingConfigurationRequest(RequestParameters parameters) : base(parameters)
        {
        }
    }
}
